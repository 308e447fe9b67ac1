/*
 * Implements IBundleDownloader by forwarding every call unchanged to the static BundleController,
 * so the loading code can be reached through an interface instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UniRx;
using UnityEngine;

namespace DRARITEC.BundleSystem
{
    public class BundleDownloader : IBundleDownloader
    {
#region IBundleDownloader

        public bool Ping(float timeout)
        {
            return BundleController.Ping(timeout);
        }
        
        public AssetBundle LoadFromCache(BundleModel bundleModel)
        {
            // Uses the default behaviour, which first returns an already-loaded bundle of the same
            // name.
            return BundleController.LoadFromCache(bundleModel);
        }
        
        public IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, BundleModel bundleModel, Action<float> onProgressChanged)
        {
            return BundleController.LoadFromCacheOrDownloadAsync(url, bundleModel, onProgressChanged);
        }

        public IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, IList<BundleModel> bundleModel, Action<float> onProgressChanged)
        {
            return BundleController.LoadFromCacheOrDownloadAsync(url, bundleModel, onProgressChanged);
        }
#endregion
    }
}
