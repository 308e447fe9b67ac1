// Stands in for UnityEngine.Random: one seeded generator, so every run draws the same numbers.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random _random = new System.Random(0);

        static Random()
        {
            PlayerLoop.Resetting += () => _random = new System.Random(0);
        }

        public static float value => (float)_random.NextDouble();

        // Integer range: max excluded; float range: both ends included.
        public static int Range(int min, int max) => min < max ? _random.Next(min, max) : min;

        public static float Range(float min, float max) => min + (max - min) * value;
    }
}
