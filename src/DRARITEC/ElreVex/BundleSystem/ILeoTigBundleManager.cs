/*
 * Declares the bundle work around scene and sound changes: cleaning a scene's bundles, preparation
 * steps that finish through a completion callback, and fetching sound and popup fader prefabs.
 */
using System;
using System.Collections.Generic;
using DRARITEC.Market;
using DRARITEC.NodeQuestSystem.QuestActions;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;
using DRARITEC.Generic.Routines;

namespace DRARITEC.ElreVex.BundleSystem
{
    public interface ILeoTigBundleManager
    {
        void CleanSceneBundles(SceneModel currentScene);
        void BeforeSceneChanging(SceneModel sceneModel, Action onCompleted);
        void BeforeSoundChanging(List<string> bundleNames, bool canDownload, Action onCompleted);
        GameObject GetSoundPrefab(string bundleName, string prefabName);
        PopupFader GetPopupFaderPrefab();
    }
}
