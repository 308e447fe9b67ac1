// Stands in for UnityEngine.Resources: assets from the Resources folder beside the program. "X.json" holds a
// ScriptableObject or a prefab (AssetSerializer's form); other files (.txt, .bytes, .json read as TextAsset...) are
// TextAssets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] TextExtensions = { ".txt", ".bytes", ".json", ".csv", ".xml", ".yaml", ".html", ".htm" };
        private static readonly Dictionary<string, Object> _assets = new Dictionary<string, Object>();
        private static readonly Dictionary<string, TextAsset> _texts = new Dictionary<string, TextAsset>();

        public static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = TextExtensions.Select(e => Path.Combine(Folder, path + e)).FirstOrDefault(File.Exists);
            if (file == null)
            {
                return null;
            }
            Object asset = systemTypeInstance == typeof(TextAsset) ? null : LoadAsset(path, file);
            asset ??= LoadText(path, file);
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                return go.GetComponent(systemTypeInstance);
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();

        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(Folder, path);
            if (!Directory.Exists(folder))
            {
                return new Object[0];
            }
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Where(f => TextExtensions.Contains(Path.GetExtension(f)))
                .Select(f => Path.GetRelativePath(Folder, f).Replace('\\', '/'))
                .Select(f => f.Substring(0, f.Length - Path.GetExtension(f).Length))
                .Distinct()
                .OrderBy(p => p, StringComparer.Ordinal)
                .Select(p => Load(p, systemTypeInstance))
                .Where(a => a != null)
                .ToArray();
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.FindAll(typeof(T), true).Cast<T>().ToArray();

        /// <summary>
        /// This operation is already complete when returned, and it clears no cached asset. In
        /// Unity the unloading runs over later frames and frees the assets nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            var operation = new AsyncOperation();
            operation.Complete();
            return operation;
        }

        internal static void Reset()
        {
            _assets.Clear();
            _texts.Clear();
        }

        private static Object LoadAsset(string path, string file)
        {
            if (!_assets.TryGetValue(path, out Object asset))
            {
                if (Path.GetExtension(file) == ".json")
                {
                    using JsonDocument document = JsonDocument.Parse(File.ReadAllText(file));
                    if (AssetSerializer.IsAsset(document.RootElement))
                    {
                        asset = AssetSerializer.Read(document.RootElement, Path.GetFileName(path));
                    }
                }
                _assets[path] = asset;
            }
            return asset;
        }

        private static TextAsset LoadText(string path, string file)
        {
            if (!_texts.TryGetValue(path, out TextAsset text))
            {
                _texts[path] = text = new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
            }
            return text;
        }
    }
}
