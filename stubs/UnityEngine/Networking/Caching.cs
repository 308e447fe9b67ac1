// Stands in for UnityEngine.Caching: downloaded bundles kept by name and version in a cache folder under
// Application.persistentDataPath.
using System.IO;

namespace UnityEngine
{
    public static class Caching
    {
        public static bool IsVersionCached(CachedAssetBundle cachedBundle)
        {
            return cachedBundle.hash.isValid && File.Exists(GetPath(cachedBundle.name, cachedBundle.hash));
        }

        internal static string GetPath(string name, Hash128 hash)
        {
            return Path.Combine(Application.persistentDataPath, "UnityCache", name, hash.ToString(), "__data");
        }

        internal static void Store(string name, Hash128 hash, byte[] bytes)
        {
            var path = GetPath(name, hash);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }
    }
}
