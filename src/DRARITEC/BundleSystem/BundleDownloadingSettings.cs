/*
 * An editor-created settings asset that turns bundle names into local and remote locations. Remote
 * paths are built by joining RemoteHostRc, RemoteBundlePath and the platform name with "/".
 */
using Debug = UnityEngine.Debug;
using UnityEngine;

namespace DRARITEC.BundleSystem
{
    [CreateAssetMenu(fileName = "BundleDownloadingSettings", menuName = "BundleSystem/New BundleDownloadingSettings")]
    public class BundleDownloadingSettings : ScriptableObject
    {
        public const string FilePath = "BundleDownloadingSettings";
        
        /// <summary>
        /// This value is joined between two "/" separators, so a slash at either end would be
        /// doubled.
        /// </summary>
        [Tooltip("Без слешей на краях")] 
        public string RemoteBundlePath;
        public string RemoteBundlePathDev;
        public readonly string CurrentPlatform = BundleController.CurrentPlatform;
        
        public string RemoteHostDev = "http://cdn-origin.bundles.example";
        public string RemoteHostRc = "http://cdn.bundles.example";
        
        public string GetLocalBundlePath(string bundleName)
        {
            // Built-in bundles are looked up in StreamingAssets, where CopyFilesToStreamingAssets
            // places them.
            return Application.streamingAssetsPath + "/" + bundleName;
        }

        public string GetRemoteBundlesPath()
        {
            var host = string.Empty;
            var bundlesPath = string.Empty;
            
            // Only the Rc host and RemoteBundlePath are used here; with RemoteBundlePath "game"
            // the result is RemoteHostRc + "/game/Android".
            host = RemoteHostRc;
            bundlesPath = RemoteBundlePath;

            return host + "/" + bundlesPath + "/" + CurrentPlatform;
        }

        public string GetRemoteBundlePath(string bundlename)
        {
            return GetRemoteBundlesPath() + "/" + bundlename;
        }
        
        public string GetLocalConfigPath()
        {
            // The local config lives in persistent data, not in StreamingAssets.
            return Application.persistentDataPath + "/" + BundlesConfig.FileName;
        }
        
        public string GetRemoteConfigPath()
        {
            return GetRemoteBundlePath(BundlesConfig.FileName);
        }
    }
}
