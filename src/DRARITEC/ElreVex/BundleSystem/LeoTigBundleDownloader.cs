/*
 * Loads asset bundles for BundleManager and PreGameBundleManager and keeps a list of the loaded
 * bundles that contain scenes. LoadFromCache checks that list by name first. It then takes a
 * built-in bundle from memory or streaming assets, or a remote one from the cache through
 * BundleController, and records any result holding at least one scene. Ping and both async
 * download methods pass straight to BundleController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.BundleSystem;
using UniRx;
using UnityEngine;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    public class LeoTigBundleDownloader : IBundleDownloader
    {
        /// <summary>
        /// Handed out as a mutable list so BundleManager.CleanSceneBundles can remove the entries
        /// it unloads.
        /// </summary>
        private List<AssetBundle> _sceneBundles = new List<AssetBundle>();

        public List<AssetBundle> SceneBundles
        {
            get { return _sceneBundles; }
        }

        public bool Ping(float timeout)
        {
            return BundleController.Ping(timeout);
        }

        public AssetBundle LoadFromCache(BundleModel bundleModel)
        {
            AssetBundle result = SceneBundles.FirstOrDefault(x => x.name == bundleModel.BundleName);

            if (result != null)
            {
                return result;
            }

            // A built-in bundle comes from the build (streaming assets) unless it is already loaded.
            AssetBundle bundle = bundleModel.BuildIn
                ? AssetBundle.GetAllLoadedAssetBundles().FirstOrDefault(x => x.name == bundleModel.BundleName)
                  ?? AssetBundle.LoadFromFile(Application.streamingAssetsPath + "/" + bundleModel.BundleName)
                : BundleController.LoadFromCache(bundleModel, true);

            // The Contains check stops a bundle found already loaded from being listed twice.
            if (bundle != null && bundle.GetAllScenePaths().Length > 0 && !_sceneBundles.Contains(bundle))
            {
                _sceneBundles.Add(bundle);
            }

            return bundle;
        }

        public IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, BundleModel bundleModel, Action<float> onProgressChanged)
        {
            return BundleController.LoadFromCacheOrDownloadAsync(url, bundleModel, onProgressChanged);
        }

        public IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, IList<BundleModel> bundleModel, Action<float> onProgressChanged)
        {
            return BundleController.LoadFromCacheOrDownloadAsync(url, bundleModel, onProgressChanged);
        }
    }
}
