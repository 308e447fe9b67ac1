// Stands in for UnityEngine.Time: game time advanced by the player loop, 1/30 s a frame on every machine.
// realtimeSinceStartup also counts the real time spent within the current frame (a busy-wait loop sees it move).
// The time scale is logged when set.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        public const float FrameLength = 1f / 30f;
        private static float _timeScale = 1f;
        private static double _time;
        private static double _unscaledTime;
        private static double _realExtra;
        private static readonly Stopwatch _frameWatch = Stopwatch.StartNew();

        public static float time => (float)_time;

        public static float deltaTime { get; private set; }

        public static float unscaledTime => (float)_unscaledTime;

        public static float unscaledDeltaTime { get; private set; }

        public static float realtimeSinceStartup => (float)(_unscaledTime + _realExtra + _frameWatch.Elapsed.TotalSeconds);

        public static float fixedTime { get; internal set; }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get => _timeScale;
            set
            {
                _timeScale = Mathf.Max(0f, value);
                Debug.Log($"[Time] Time scale {_timeScale}");
            }
        }

        internal static void Advance()
        {
            frameCount++;
            double extra = Math.Max(0.0, _frameWatch.Elapsed.TotalSeconds - 1.0 / 30.0);
            _realExtra += extra;
            Android.DeviceClock.Advance(1.0 / 30.0 + extra);
            _frameWatch.Restart();
            unscaledDeltaTime = FrameLength;
            _unscaledTime += 1.0 / 30.0;
            deltaTime = FrameLength * _timeScale;
            _time += _timeScale / 30.0;
        }

        internal static void Reset()
        {
            _time = _unscaledTime = _realExtra = 0.0;
            _frameWatch.Restart();
            deltaTime = unscaledDeltaTime = fixedTime = 0f;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
            _timeScale = 1f;
        }
    }
}
