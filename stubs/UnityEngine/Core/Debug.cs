// Stands in for UnityEngine.Debug: the log, written to standard output unless unityLogger.logEnabled is false.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        private static readonly Logger _logger = new Logger();

        public static ILogger unityLogger => _logger;

        public static void Log(object message) => _logger.Write(LogType.Log, Text(message), Environment.StackTrace);

        /// <summary>
        /// The context is dropped here; Unity keeps it with the entry so its console can select
        /// that object.
        /// </summary>
        public static void Log(object message, Object context) => Log(message);

        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));

        public static void LogWarning(object message) => _logger.Write(LogType.Warning, Text(message), Environment.StackTrace);

        public static void LogWarning(object message, Object context) => LogWarning(message);

        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));

        public static void LogError(object message) => _logger.Write(LogType.Error, Text(message), Environment.StackTrace);

        public static void LogError(object message, Object context) => LogError(message);

        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));

        public static void LogException(Exception exception)
            => _logger.Write(LogType.Exception, $"{exception.GetType().Name}: {exception.Message}", exception.StackTrace);

        public static void LogException(Exception exception, Object context) => LogException(exception);

        // Pausing the editor and drawing lines have no effect in a player without a screen.
        public static void Break()
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0f, bool depthTest = true)
        {
        }

        private static string Text(object message) => message?.ToString() ?? "Null";
    }
}
