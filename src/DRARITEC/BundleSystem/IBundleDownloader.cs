using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.BundleSystem
{
    public interface IBundleDownloader
    {
        bool Ping(float timeout);
        AssetBundle LoadFromCache(BundleModel bundleModel);
        /// <summary>
        /// Progress is reported through onProgressChanged as a float. The bundle arrives through
        /// the returned observable.
        /// </summary>
        IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, BundleModel bundleModel, Action<float> onProgressChanged);
        IObservable<AssetBundle> LoadFromCacheOrDownloadAsync(string url, IList<BundleModel> bundleModel, Action<float> onProgressChanged);
    }
}
