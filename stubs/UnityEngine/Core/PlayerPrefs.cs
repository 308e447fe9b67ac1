// Stands in for UnityEngine.PlayerPrefs: keys kept in memory and persisted as one JSON file
// (PlayerPrefs.json in Application.persistentDataPath) on Save and when the player ends. Each Save keeps the device
// clock's time too, as the game keeps its timestamps here and an app can be ended from outside at any moment.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> _values;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return _values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key) => Values.Remove(key);

        public static void DeleteAll() => Values.Clear();

        public static int GetInt(string key, int defaultValue = 0)
            => Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i)
                ? i
                : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f)
            => Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;

        public static string GetString(string key, string defaultValue = "")
            => Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = JsonSerializer.SerializeToElement(value);

        public static void SetFloat(string key, float value) => Values[key] = JsonSerializer.SerializeToElement(value);

        public static void SetString(string key, string value) => Values[key] = JsonSerializer.SerializeToElement(value);

        public static void Save()
        {
            if (_values != null)
            {
                File.WriteAllText(FilePath, JsonSerializer.Serialize(_values));
            }
            Android.DeviceClock.Save();
        }

        internal static void Reset() => _values = null;
    }
}
