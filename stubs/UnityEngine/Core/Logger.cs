// Stands in for UnityEngine.Logger: writes to standard output and raises Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;

        // Set by the Player's --log: the log stays on although the game switches it off.
        public static bool KeptOn { get; set; }

        internal void Write(LogType type, string message, string stackTrace)
        {
            if (!logEnabled && !KeptOn)
            {
                return;
            }
            Console.Out.WriteLine(type == LogType.Log ? message
                : type == LogType.Exception ? $"[{type}] {message}\n{stackTrace}" : $"[{type}] {message}");
            Application.RaiseLog(message, stackTrace, type);
        }
    }
}
