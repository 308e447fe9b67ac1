// Stands in for UnityEngine.JsonUtility: plain JSON of an object's serialized fields (AssetSerializer's field rules).
using System;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            using JsonDocument document = JsonDocument.Parse(json);
            return AssetSerializer.ReadValue(type, document.RootElement);
        }

        public static string ToJson(object obj) => ToJson(obj, false);

        public static string ToJson(object obj, bool prettyPrint) => obj == null ? "" : AssetSerializer.Write(obj, prettyPrint);
    }
}
