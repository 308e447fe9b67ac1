// Stands in for UnityEngine.CachedAssetBundle: a bundle's name and version in the cache.
namespace UnityEngine
{
    public struct CachedAssetBundle
    {
        public CachedAssetBundle(string name, Hash128 hash)
        {
            this.name = name;
            this.hash = hash;
        }

        public string name { get; set; }

        public Hash128 hash { get; set; }
    }
}
