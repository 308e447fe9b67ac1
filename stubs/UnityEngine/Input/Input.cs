// Stands in for UnityEngine.Input: there is no device, so tests and checks press keys and set
// the number of touching fingers through SetKeyDown and SetTouchCount.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly Dictionary<KeyCode, int> _downFrames = new Dictionary<KeyCode, int>();

        static Input()
        {
            PlayerLoop.Resetting += () =>
            {
                _downFrames.Clear();
                touchCount = 0;
            };
        }

        public static int touchCount { get; private set; }

        // True during the one frame after the key was pressed.
        public static bool GetKeyDown(KeyCode key) => _downFrames.TryGetValue(key, out int frame) && frame == Time.frameCount;

        // Presses the key: GetKeyDown sees it during the next frame.
        public static void SetKeyDown(KeyCode key) => _downFrames[key] = Time.frameCount + 1;

        public static void SetTouchCount(int count) => touchCount = count;
    }
}
