// Stands in for UnityEngine.Application: the player's settings, data folders (from the environment variables
// GAME_PERSISTENT_DATA_PATH and GAME_STREAMING_ASSETS_PATH), Quit and the log callback.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        // Android, the game's target; a test may set another platform for its own run.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static string identifier => "com.fenbemex.elrevex";

        public static string version => "1.0";

        public static int targetFrameRate { get; set; } = -1;

        public static string persistentDataPath
            => Folder("GAME_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-persistent-data"));

        public static string streamingAssetsPath
            => Folder("GAME_STREAMING_ASSETS_PATH", Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));

        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');

        public static SystemLanguage systemLanguage
            => Enum.TryParse(Environment.GetEnvironmentVariable("GAME_SYSTEM_LANGUAGE"), out SystemLanguage l) ? l : SystemLanguage.English;

        public static NetworkReachability internetReachability => GameHosts.Setting.Length > 0
            ? NetworkReachability.ReachableViaLocalAreaNetwork
            : NetworkReachability.NotReachable;

        // There is no browser: the request is written to the log.
        public static void OpenURL(string url) => Console.Out.WriteLine($"OpenURL: {url}");

        public static void Quit() => PlayerLoop.QuitRequested = true;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
            => logMessageReceived?.Invoke(condition, stackTrace, type);

        internal static void Reset() => logMessageReceived = null;

        private static string Folder(string variable, string fallback)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            path = string.IsNullOrEmpty(path) ? fallback : path;
            Directory.CreateDirectory(path);
            return path.TrimEnd('/', '\\');
        }
    }
}
