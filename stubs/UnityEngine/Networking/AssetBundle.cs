// Stands in for UnityEngine.AssetBundle. A stand-in bundle is one JSON file {name, scenes:[...],
// assets:{path: asset}}, each asset in AssetSerializer's form (its "res:" references look in the bundle first,
// then in Resources); assets are read when first loaded, scenes are only names (SceneManager loads them as
// usual). A bundle's name may be loaded once at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> _loaded = new List<AssetBundle>();

        private readonly Dictionary<string, JsonElement> _assets = new Dictionary<string, JsonElement>();
        private readonly Dictionary<string, Object> _loadedAssets = new Dictionary<string, Object>();
        private string[] _scenes;

        static AssetBundle()
        {
            PlayerLoop.Resetting += () => _loaded.Clear();
        }

        private AssetBundle()
        {
        }

        public static IEnumerable<AssetBundle> GetAllLoadedAssetBundles() => _loaded.ToArray();

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (var bundle in _loaded.ToArray())
            {
                bundle.Unload(unloadAllObjects);
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError($"Unable to open archive file: {path}");
                return null;
            }
            return LoadFromMemory(File.ReadAllBytes(path));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var bundle = new AssetBundle();
            try
            {
                using var document = JsonDocument.Parse(binary);
                var root = document.RootElement;
                bundle.name = root.GetProperty("name").GetString();
                bundle._scenes = root.TryGetProperty("scenes", out var scenes)
                    ? scenes.EnumerateArray().Select(s => s.GetString()).ToArray()
                    : new string[0];
                if (root.TryGetProperty("assets", out var assets))
                {
                    foreach (var asset in assets.EnumerateObject())
                    {
                        bundle._assets[asset.Name] = asset.Value.Clone();
                    }
                }
            }
            catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle 'Memory'.");
                return null;
            }
            if (_loaded.Any(b => b.name == bundle.name))
            {
                Debug.LogError($"The AssetBundle '{bundle.name}' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            _loaded.Add(bundle);
            return bundle;
        }

        public bool Contains(string name) => FindPath(name) != null;

        public Object LoadAsset(string name)
        {
            var path = FindPath(name);
            if (path == null)
            {
                return null;
            }
            if (!_loadedAssets.TryGetValue(path, out var asset) || asset == null)
            {
                asset = AssetSerializer.Read(_assets[path], Path.GetFileNameWithoutExtension(path),
                    (reference, type) => LoadAsset(reference) ?? Resources.Load(reference, type));
                _loadedAssets[path] = asset;
            }
            return asset;
        }

        public string[] GetAllScenePaths() => _scenes.ToArray();

        public void Unload(bool unloadAllLoadedObjects)
        {
            _loaded.Remove(this);
            if (unloadAllLoadedObjects)
            {
                foreach (var asset in _loadedAssets.Values.Where(a => a != null))
                {
                    DestroyImmediate(asset, true);
                }
            }
            _loadedAssets.Clear();
            _destroyed = true;
        }

        // Unity finds an asset by its full path or by its file name without extension, ignoring case.
        private string FindPath(string name)
        {
            return _assets.Keys.FirstOrDefault(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase))
                ?? _assets.Keys.FirstOrDefault(p => string.Equals(Path.GetFileNameWithoutExtension(p), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
