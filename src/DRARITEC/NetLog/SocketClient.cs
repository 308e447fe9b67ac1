/*
 * Wraps a TcpClient with a BinaryReader and BinaryWriter for a simple request–reply exchange with
 * the log server. Connect must be called before any read or write, because the stream, reader and
 * writer are created there; Dispose closes the connection. Strings go through BinaryWriter, so
 * each one is sent as a length prefix followed by UTF-8 bytes, and ReadString expects the same
 * format back.
 */
using System;
using System.Net.Sockets;
using System.IO;
using UnityEngine;

namespace DRARITEC.NetLog
{
    /// <summary>
    /// Имплементирует отравку сообщений на логсервер
    /// </summary>
    class SocketClient : IDisposable
    {
        private readonly string _host;
        private readonly int _port;
        /// <summary>
        /// Created in Connect and null until then, which makes Connected false.
        /// </summary>
        private TcpClient _tcpClient;

        private NetworkStream _stream;
        private BinaryReader _reader;
        private BinaryWriter _writer;

        public SocketClient(string host, int port)
        {
            this._host = host;
            this._port = port;
        }

        public bool Connected
        {
            get { return _tcpClient != null && _tcpClient.Connected; }
        }

        /// <summary>
        /// Закрывает содинение
        /// </summary>
        public void Dispose()
        {
            // The null checks let Dispose run even when Connect failed or was never called.
            if (_stream != null)
            {
                _stream.Dispose();
            }
            if (_tcpClient != null)
            {
                _tcpClient.Close();
            }
        }

        /// <summary>
        /// Устанавливает содинение
        /// </summary>
        /// <returns>Успешно ли</returns>
        public bool Connect()
        {
            Debug.Log("Connecting...");
            Debug.LogFormat("Address: {0}:{1}", _host, _port);
			
			_tcpClient = new TcpClient ();
			var result = _tcpClient.BeginConnect (_host, _port, null, null);
			// Waits at most one second for the connection, then throws TimeoutException rather
			// than returning false; the method either returns true or throws.
			if (!result.AsyncWaitHandle.WaitOne (TimeSpan.FromSeconds(1))) 
			{
				throw new TimeoutException ("Failed to connect");
			}
        	// EndConnect rethrows any error from the connection attempt, such as a refused
        	// connection.
        	_tcpClient.EndConnect(result);

	        _stream = _tcpClient.GetStream();

	        // The 1000 ms limits keep a stalled server from blocking the calling thread for long
	        // during the handshake and sends; a timeout shows up as an IOException.
	        _stream.ReadTimeout = 1000;
	        _stream.WriteTimeout = 1000;

	        _reader = new BinaryReader(_stream);
	        _writer = new BinaryWriter(_stream);

	        Debug.Log("Connection succeeded");

            return true;
        }

        /// <summary>
        /// Послать 32-битное число
        /// </summary>
        public void WriteInt32(int n)
        {
            try
            {
                // A SocketException is logged together with the connection state, then rethrown
                // unchanged.
                _writer.Write(n);
            }
            catch(SocketException e)
            {
                Debug.LogWarning(e);

                Debug.Log("Connected: " + Connected);

                throw;
            }
        }

        /// <summary>
        /// Послать строку
        /// </summary>
        public void WriteString(string str)
        {
            try
            {
                // Written as a length-prefixed UTF-8 string; a socket error is logged and rethrown
                // as in WriteInt32.
                _writer.Write(str);
            }
            catch(SocketException e)
            {
                Debug.LogWarning(e);

                Debug.Log("Connected: " + Connected);

                throw;
            }
        }

        /// <summary>
        /// Послать байт
        /// </summary>
        public void WriteByte(byte b)
        {
            try
            {
                _writer.Write(b);
            }
            catch(SocketException e)
            {
                Debug.LogWarning(e);

                Debug.Log("Connected: " + Connected);

                throw;
            }
        }

        /// <summary>
        /// Принять строку
        /// </summary>
        public string ReadString()
        {
            // Blocks until a whole length-prefixed string arrives or the 1000 ms read timeout runs
            // out.
            return _reader.ReadString();
        }

        /// <summary>
        /// Принять 32-битное число
        /// </summary>
        public int ReadInt32()
        {
            return _reader.ReadInt32();
        }

        /// <summary>
        /// Принять байт
        /// </summary>
        public byte ReadByte()
        {
            return _reader.ReadByte();
        }

        /// <summary>
        /// Отправляет полностью данные на сервер, так как TCP может передавать их не сразу
        /// </summary>
        public void Flush()
        {
            // Pushes the writer's buffered data to the network stream; NetLogger calls it after
            // the handshake and after each line.
            _writer.Flush();
        }
    }
}
