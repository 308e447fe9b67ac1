/*
 * The outcome of an update: success, or failure while downloading the manifest or the resources.
 */
using UnityEngine;
using UnityDI;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ScenesSystem;
using UniRx;

namespace DRARITEC.Market
{
    public enum UpdateStatus
    {
        Success,
        DownloadManifestFailed,
        DownloadResourcesFailed
    }
}
