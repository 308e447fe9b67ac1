// Stands in for the device's own clock (the wall clock at the program's start, then the monotonic time since boot):
// it moves on with the player loop's time, 1/30 s a frame plus the real time a slow frame takes, kept across
// restarts of the game, and by the time a test says the device spent away from the game (MoveOn).
using System;

namespace UnityEngine.Android
{
    public static class DeviceClock
    {
        private static readonly DateTime StartUtc = DateTime.UtcNow;
        private static double _seconds;

        public static DateTime UtcNow => StartUtc.AddSeconds(_seconds);

        public static void MoveOn(TimeSpan span)
        {
            _seconds += span.TotalSeconds;
        }

        internal static void Advance(double seconds)
        {
            _seconds += seconds;
        }
    }
}
