// Stands in for UnityEngine.QualitySettings: the project's quality levels and the current one, logged when set.
namespace UnityEngine
{
    public static class QualitySettings
    {
        private const int DefaultLevel = 2;
        private static int _level = DefaultLevel;

        static QualitySettings()
        {
            PlayerLoop.Resetting += () => _level = DefaultLevel;
        }

        public static string[] names { get; } = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };

        public static int GetQualityLevel() => _level;

        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);

        /// <summary>
        /// Ignores applyExpensiveChanges; Unity uses it to defer costly changes.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            _level = Mathf.Clamp(index, 0, names.Length - 1);
            Debug.Log($"[QualitySettings] Quality level {_level} ({names[_level]})");
        }
    }
}
