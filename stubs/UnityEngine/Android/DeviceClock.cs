// Stands in for the device's own clock (the wall clock at the program's start, then the monotonic time since boot):
// it moves on with the player loop's time, 1/30 s a frame plus the real time a slow frame takes, kept across
// restarts of the game, and by the time a test says the device spent away from the game (MoveOn). It never goes
// back: the time a run reached is kept in its data folder whenever PlayerPrefs are saved, and a start there goes on
// from it.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine.Android
{
    public static class DeviceClock
    {
        private static readonly DateTime StartUtc = DateTime.UtcNow;
        private static double _seconds;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "DeviceClock.txt");

        public static DateTime UtcNow => StartUtc.AddSeconds(_seconds);

        public static void MoveOn(TimeSpan span)
        {
            _seconds += span.TotalSeconds;
        }

        internal static void Advance(double seconds)
        {
            _seconds += seconds;
        }

        internal static void Load()
        {
            if (File.Exists(FilePath))
            {
                DateTime reached = DateTime.Parse(File.ReadAllText(FilePath), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                DateTime now = reached + (DateTime.UtcNow - File.GetLastWriteTimeUtc(FilePath));
                _seconds = Math.Max(_seconds, (now - StartUtc).TotalSeconds);
            }
        }

        internal static void Save()
        {
            File.WriteAllText(FilePath, UtcNow.ToString("o"));
        }
    }
}
