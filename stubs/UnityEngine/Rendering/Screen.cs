// Stands in for UnityEngine.Screen: a 1920x1080 phone screen held landscape; SetResolution changes
// the size that later reads see; SetSafeArea gives the area a notched phone reports (the whole screen when unset).
namespace UnityEngine
{
    public static class Screen
    {
        private static readonly Resolution _native = new Resolution { width = 1920, height = 1080, refreshRate = 60 };
        private static Resolution _current = _native;
        private static Rect? _safeArea;

        static Screen()
        {
            PlayerLoop.Resetting += () =>
            {
                _current = _native;
                _safeArea = null;
            };
        }

        public static int width => _current.width;

        public static int height => _current.height;

        public static Resolution currentResolution => _current;

        public static Resolution[] resolutions => new[] { _native };

        public static Rect safeArea => _safeArea ?? new Rect(0f, 0f, width, height);

        public static void SetSafeArea(Rect area) => _safeArea = area;

        public static void SetResolution(int width, int height, bool fullscreen) => SetResolution(width, height, fullscreen, 0);

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            _current = new Resolution { width = width, height = height, refreshRate = preferredRefreshRate > 0 ? preferredRefreshRate : 60 };
        }
    }
}
