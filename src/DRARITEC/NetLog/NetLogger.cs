/*
 * Forwards Unity console messages to a remote log server over TCP. Awake connects and runs a
 * handshake; on success, the object is kept across scene loads and ConsoleLog is subscribed to
 * Application.logMessageReceived. Any failure leaves the client null, so nothing is sent.
 * ConsoleLog only buffers formatted lines, and Update writes and flushes them once per frame; an
 * IO error disconnects and stops further logging.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.NetLog
{
    public class NetLogger : MonoBehaviour
    {
        private SocketClient _client;
        
        [SerializeField]
        private string _host = "localhost";

        [SerializeField]
        private int _port = 9000;

    [SerializeField]
    private bool _sendCallStack = true;

    /// <summary>
    /// Buffer between ConsoleLog and Update. It is cleared each frame even if sending stopped
    /// partway, so unsent lines are dropped.
    /// </summary>
    private List<string> _logStrings = new List<string>();

    public void Awake()
    {
        _client = new SocketClient(_host, _port);
        try
        {
            _client.Connect();
        }
        catch (Exception e)
        {
            Debug.LogWarning($"Can't connect to {_host}:{_port} : {e}");

            _client = null;
            return;
        }

        if (!SayHello())
        {
            try
            {
                _client.Dispose();
            }
            catch{}

            _client = null;
            return;
        }

        DontDestroyOnLoad(gameObject);
        Application.logMessageReceived += ConsoleLog;
    }

    public void OnDestroy()
    {
        Disconnect();
    }

    private bool SayHello()
    {
        try
        {
            _client.WriteString("hello");
            _client.WriteString(Application.identifier);
            _client.WriteString(Application.version);
            _client.WriteString(SystemInfo.deviceName);
            _client.WriteString(SystemInfo.deviceModel);
            _client.WriteString(SystemInfo.deviceType.ToString());

            string serverVersion = "none";
            string serverFilter = "none";

            _client.WriteString(serverVersion);
            _client.WriteString(serverFilter);

            _client.Flush();

            // The server must reply exactly "ready" after the eight strings; any other reply fails
            // the handshake.
            return _client.ReadString() == "ready";
        }
        catch (System.IO.IOException e)
        {
            Debug.LogWarning("Handshake with logserver is failed: " + e);
            return false;
        }
    }

    public void Update()
    {
        if (_client == null)
        {
            return;
        }

        foreach (string line in _logStrings)
        {
            try
            {
                _client.WriteString(line);
                _client.Flush();
            }
            catch (System.IO.IOException)
            {
                Disconnect();
                break;
            }
        }

        _logStrings.Clear();
    }

    private void Disconnect()
    {
        // Unsubscribing first stops new lines from being buffered once the client is gone.
        Application.logMessageReceived -= ConsoleLog;

        try
        {
            if (_client != null)
            {
                _client.Dispose();
            }
        }
        catch {}

        _client = null;
    }

    private void ConsoleLog(string logString, string stackTrace, LogType type)
    {
        if (_sendCallStack)
        {
            // The prefix is the first letter of the LogType name. Example: a Warning produces "[W]
            // " and the text, followed by the stack trace on new lines.
            _logStrings.Add("[" + type.ToString()[0] + "] " + logString + "\n" + stackTrace);
            
        }
        else
        {
            _logStrings.Add("[" + type.ToString()[0] + "] " + logString);
        }
    }
}
}
