using UnityEngine;
using UnityEngine.Networking;
using UnityDI;
using Cysharp.Threading.Tasks;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.Market.Data;
using DRARITEC.Generic.Log;
using DRARITEC.PersistentSingleton;
using DRARITEC.ScenesSystem;
using UniRx;
using Debug = DRARITEC.Generic.Log.Debug;

namespace DRARITEC.Market
{
    /// <summary>
    /// Result of a bundle update. Success is 0, and the two failure values tell which download
    /// failed.
    /// </summary>
    public enum UpdateStatus
    {
        Success,
        DownloadManifestFailed,
        DownloadResourcesFailed
    }
}
