/*
 * A serializable description of one asset bundle, stored by BundleModelsKeeper and written to the
 * JSON config. It turns the stored hash text into a Hash128 and asks Unity's cache and
 * loaded-bundle list about this bundle by name.
 */
using System.Linq;
using UnityEngine;

namespace DRARITEC.BundleSystem
{
    [System.Serializable]
    public class BundleModel
    {
        public string BundleName;
        public string Hash;
        public bool BuildIn;
        public bool Remote;
        public long BytesCount;

        public BundleModel()
        {
        }

        public BundleModel(string name)
        {
            BundleName = name;
        }

        public Hash128 GetHash()
        {
            // An empty or null Hash logs an error and yields the default Hash128 instead of
            // throwing.
            if (!IsHashValid())
            {
                Debug.LogError(string.Format("[BundleModel] Bundle '{0}' does not have hash", BundleName));
                return default(Hash128);
            }
            
            return Hash128.Parse(Hash);
        }
        
        public bool IsHashValid()
        {
            return !string.IsNullOrEmpty(Hash);
        }

        public CachedAssetBundle ToCachedAssetBundle()
        {
            return new CachedAssetBundle(BundleName, GetHash());
        }
        
        public bool IsCached()
        {
            return Caching.IsVersionCached(ToCachedAssetBundle());
        }

        public bool IsLoaded()
        {
            return AssetBundle.GetAllLoadedAssetBundles().Any(x => x.name == BundleName);
        }

        public float GetMegaBytesCount()
        {
            // Divides by 1024 twice, so 5242880 bytes gives 5.0.
            return (float)BytesCount / 1024 / 1024;
        }
    }
}
