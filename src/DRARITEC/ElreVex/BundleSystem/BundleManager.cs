/*
 * Resolves prefabs, scene names, windows and sound assets from Unity asset bundles listed in a
 * bundles config. Init fills the config: from the remote path when a short ping succeeds,
 * otherwise from the local config file or the BundleModelsKeeper resource. Each lookup maps a name
 * to a BundleModel through the config. It then reuses a bundle already in memory, or loads one
 * from the build or through LeoTigBundleDownloader, and loads the named asset from it. Scene
 * changes unload every bundle and reload the new scene's set, and CleanSceneBundles trims the
 * scene bundles the downloader tracks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DefaultNamespace;
using DRARITEC.BundleSystem;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using DRARITEC.UI.Model;
using UniRx;
using UnityDI;
using UnityEngine;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    public class BundleManager : ILeoTigBundleManager, IDependent, IPrefabManager, ISceneManager, IWindowManager
    {
        /// <summary>
        /// Its SceneBundles list is shared state: GetSceneName adds to it through LoadFromCache and
        /// CleanSceneBundles removes from it.
        /// </summary>
        [Dependency]
        public LeoTigBundleDownloader BundleDownloader { get; set; }

        [Dependency]
        public BaseUIController UiController { get; set; }

        /// <summary>
        /// Supplies the remote and local config paths and the on-disk path of built-in bundles.
        /// </summary>
        [Dependency]
        public BundleDownloadingSettings BundleDownloadingSettings { get; set; }

        /// <summary>
        /// Null until Init, or a lazy local load in the window and fader lookups, sets it.
        /// GetEntityPrefab and the scene and sound methods read it directly, so Init must have
        /// completed first.
        /// </summary>
        private BundlesConfig _bundlesConfig;

        /// <summary>
        /// Together with the current scene's bundle, these names are never unloaded by
        /// CleanSceneBundles.
        /// </summary>
        private const string EmptySceneBundle = "scene_empty";
        private const string StartSceneBundle = "scene_start";

        /// <summary>
        /// Nothing happens on injection; the config is loaded only by Init or the lazy window and
        /// fader lookups.
        /// </summary>
        public void OnInjected()
        {
        }

        /// <summary>
        /// Goes straight to the local copy when downloadBundlesRemoteConfig is false or the ping
        /// with a 0.2 timeout fails. Either path calls onInited once the config is set.
        /// </summary>
        public void Init(bool downloadBundlesRemoteConfig, Action onInited)
        {
            if (downloadBundlesRemoteConfig && BundleDownloader.Ping(0.2f))
            {
                DownloadBundlesConfig(onInited);
                return;
            }

            LoadBundlesConfigFromLocalStorage(onInited);
        }

        /// <summary>
        /// Asynchronous. The Do step parses and stores the JSON and mirrors it to the local config
        /// file before completion invokes onInited. Any error, including no reply within one
        /// second, logs and falls back to the local load, which then calls onInited instead.
        /// </summary>
        private void DownloadBundlesConfig(Action onInited)
        {
            string url = BundleDownloadingSettings.GetRemoteConfigPath();
            Debug.Log($"[BundleManager]: Start downloading config from remote path {url}");

            ObservableWWW.Get(url)
                .Timeout(TimeSpan.FromSeconds(1))
                .Do(json =>
                {
                    _bundlesConfig = JsonUtility.FromJson<BundlesConfig>(json);
                    File.WriteAllText(BundleDownloadingSettings.GetLocalConfigPath(), json);
                })
                .DoOnCompleted(() =>
                {
                    Debug.Log($"[BundleManager]: Config succesfully downloaded from remote path {url}");

                    onInited.Invoke();
                })
                .DoOnError(e =>
                {
                    Debug.LogError($"[BundleManager]: Remote download error: {url}  {e}");
                    LoadBundlesConfigFromLocalStorage(onInited);
                })
                .Subscribe();
        }

        /// <summary>
        /// Prefers the local config file. Without it, converts the BundleModelsKeeper asset from
        /// Resources and writes that JSON to the local path, so the next run reads the file. Throws
        /// when neither source exists. A null onInited is allowed here, which gives the lazy
        /// lookups a synchronous load.
        /// </summary>
        private void LoadBundlesConfigFromLocalStorage(Action onInited)
        {
            string localPath = BundleDownloadingSettings.GetLocalConfigPath();

            if (File.Exists(localPath))
            {
                string json = File.ReadAllText(localPath);
                _bundlesConfig = JsonUtility.FromJson<BundlesConfig>(json);
            }
            else
            {
                var modelsKeeper = Resources.Load<BundleModelsKeeper>(nameof(BundleModelsKeeper));

                if (modelsKeeper == null)
                {
                    throw new Exception("[BundleManager] Can't find BundleModelsKeeper in resources");
                }

                _bundlesConfig = modelsKeeper.ToBundlesConfig();
                string json = JsonUtility.ToJson(_bundlesConfig);
                File.WriteAllText(localPath, json);
            }

            onInited?.Invoke();
        }

        /// <summary>
        /// Walks entity ID, then data model, bundle name, BundleModel, AssetBundle and finally
        /// prefab. Each missing link logs an error and returns null. A bundle that is neither built
        /// in nor cached is refused, never downloaded.
        /// </summary>
        public GameObject GetEntityPrefab(EntityIDs entityId)
        {
            EntityDataModel entity = EntitySystemTools.GetDataModelById(entityId);

            if (entity == null)
            {
                Debug.LogError($"[BundleManager] Can't find EntityModel by entityId '{ entityId }'");
                return null;
            }

            if (string.IsNullOrEmpty(entity.BundleName))
            {
                Debug.LogError($"[BundleManager] Bundle name of entity '{ entityId }' is empty or null");
                return null;
            }

            BundleModel model = _bundlesConfig.GetModel(entity.BundleName);

            if (model == null)
            {
                Debug.LogError($"[BundleManager] Bundle '{ entity.BundleName }' model not found in config!");
                return null;
            }

            if (!model.BuildIn && !model.IsCached())
            {
                Debug.LogError($"[BundleManager] Bundle '{ entity.BundleName }' not build in or cached!");
                return null;
            }

            // Reuses a loaded bundle matched by name, because Unity will not load the same bundle
            // a second time.
            AssetBundle bundle = AssetBundle.GetAllLoadedAssetBundles().FirstOrDefault(x => x.name == model.BundleName);

            if (bundle == null)
            {
                bundle = LoadBuildInOrCache(model);
            }

            if (bundle == null)
            {
                Debug.LogError($"[BundleManager] Bundle '{ entity.BundleName }' is null");
                return null;
            }
            // A missing asset yields null; an asset that is not a GameObject makes the cast throw.
            return (GameObject)GetAssetFromBundle(bundle, entity.PrefabName);
        }

        /// <summary>
        /// Reads the bundle synchronously from the local bundle path given by the settings.
        /// </summary>
        private AssetBundle LoadBuildIn(BundleModel bundleModel)
        {
            return AssetBundle.LoadFromFile(BundleDownloadingSettings.GetLocalBundlePath(bundleModel.BundleName));
        }

        private AssetBundle LoadFromCache(BundleModel bundleModel)
        {
            return BundleDownloader.LoadFromCache(bundleModel);
        }

        private AssetBundle LoadBuildInOrCache(BundleModel bundleModel)
        {
            return 
                bundleModel.BuildIn 
                    ? LoadBuildIn(bundleModel) 
                    : LoadFromCache(bundleModel);
        }

        /// <summary>
        /// The returned bundles are dropped on purpose: they stay loaded, and later lookups find
        /// them by name among the loaded bundles.
        /// </summary>
        private void LoadBuildInOrCache(IEnumerable<BundleModel> bundleModels)
        {
            foreach (BundleModel model in bundleModels)
            {
                LoadBuildInOrCache(model);
            }
        }

        /// <summary>
        /// Unloads every tracked scene bundle except the empty scene, the start scene and
        /// currentScene's own bundle, and drops each one from the downloader's list. Unload(true)
        /// also destroys objects already loaded from that bundle.
        /// </summary>
        public void CleanSceneBundles(SceneModel currentScene)
        {
            if (currentScene == null)
            {
                Debug.LogError($"[BundleManger]: CleanSceneBundles currentScene model is null!");
                return;
            }
            // Walks backwards so that removing an entry does not shift the indices still to be
            // visited.
            for (var i = BundleDownloader.SceneBundles.Count - 1; i >= 0; i--)
            {
                AssetBundle bundle = BundleDownloader.SceneBundles[i];

                if (BundleDownloader.SceneBundles.Contains(bundle)
                    && bundle.name != EmptySceneBundle
                    && bundle.name != StartSceneBundle
                    && bundle.name != currentScene.SceneBundle
                )
                {
                    BundleDownloader.SceneBundles.Remove(bundle);
                    bundle.Unload(true);
                }
            }
        }

        /// <summary>
        /// Gathers the scene's BundleNames plus its SceneBundle and checks each against the config.
        /// It then unloads every bundle and loads the new set synchronously before calling
        /// onCompleted. For example, BundleNames a and b with SceneBundle scene_x give three
        /// models. A name missing from the config, or a model neither remote nor built in, ends the
        /// method before anything is unloaded, and onCompleted is not called.
        /// </summary>
        public void BeforeSceneChanging(SceneModel sceneModel, Action onCompleted)
        {
            var bundlesToDownload = new List<BundleModel>();
            var modelsToLoad = new List<BundleModel>();
            float downloadMegaBytes = 0f;

            var sceneBundleNames = new List<string>(sceneModel.BundleNames);
            if (!string.IsNullOrEmpty(sceneModel.SceneBundle))
            {
                sceneBundleNames.Add(sceneModel.SceneBundle);
            }


            foreach (string bundleName in sceneBundleNames)
            {
                BundleModel model = _bundlesConfig.GetModel(bundleName);

                if (model == null)
                {
                    Debug.LogError($"[BundleManager] Bundle '{ bundleName }' model not found in config!");
                    return;
                }

                if (!model.Remote && !model.BuildIn)
                {
                    Debug.LogError($"[BundleManager] Bundle '{ bundleName }' not remote or build in!");
                    return;
                }
                
                if (model.Remote && !model.IsCached())
                {
                    bundlesToDownload.Add(model);
                    downloadMegaBytes += model.GetMegaBytesCount();
                }

                modelsToLoad.Add(model);
            }
            
            // Runs only after every name has passed validation. Unloading with true also destroys
            // objects loaded from these bundles.
            AssetBundle.UnloadAllAssetBundles(true);

            LoadBuildInOrCache(modelsToLoad);

            onCompleted.Invoke();
        }

        /// <summary>
        /// Bundles already loaded are skipped. Remote bundles that are not yet cached are only
        /// collected. The rest load from the build or the cache before onCompleted runs. A missing
        /// or unusable model returns early without calling onCompleted.
        /// </summary>
        public void BeforeSoundChanging(List<string> bundleNames, bool canDownload, Action onCompleted)
        {
            var downloadedBundles = new List<BundleModel>();
            var cachedBundles = new List<BundleModel>();
            float downloadMegaBytes = 0;

            foreach (string bundleName in bundleNames)
            {
                BundleModel model = _bundlesConfig.GetModel(bundleName);

                if (model == null)
                {
                    Debug.LogError($"[BundleManager] Bundle '{bundleName}' model not found in config!");
                    return;
                }

                if (!model.Remote && !model.BuildIn)
                {
                    Debug.LogError($"[BundleManager] Bundle '{bundleName}' not remote or build in!");
                    return;
                }

                if (model.IsLoaded())
                {
                    continue;
                }
                
                if (model.Remote && !model.IsCached())
                {
                    downloadedBundles.Add(model);
                    downloadMegaBytes += model.GetMegaBytesCount();
                }
                else
                {
                    cachedBundles.Add(model);
                }
            }

            LoadBuildInOrCache(cachedBundles);

            onCompleted.Invoke();
        }

        

        /// <summary>
        /// Loads nothing itself: the bundle must already be in memory, for example after
        /// BeforeSoundChanging. Otherwise it logs and returns null.
        /// </summary>
        public GameObject GetSoundPrefab(string bundleName, string prefabName)
        {
            BundleModel bundleModel = GetBundleModel(bundleName);
            AssetBundle bundle = AssetBundle.GetAllLoadedAssetBundles().FirstOrDefault(x => x.name == bundleModel.BundleName);

            if (bundle == null)
            {
                Debug.LogError($"[BundleManager] Bundle '{ bundleName }' not in RAM");
                return null;
            }

            return (GameObject)GetAssetFromBundle(bundle, prefabName);
        }

        /// <summary>
        /// Logs and returns null when the bundle has no asset of that name; otherwise loads the
        /// asset synchronously.
        /// </summary>
        private UnityEngine.Object GetAssetFromBundle(AssetBundle assetBundle, string assetName)
        {
            if (!assetBundle.Contains(assetName))
            {
                Debug.LogError($"[BundleManager] Bundle '{ assetBundle.name }' not contains asset '{ assetName }'");
                return null;
            }

            return assetBundle.LoadAsset(assetName);
        }

        private BundleModel GetBundleModel(string name)
        {
            return _bundlesConfig.GetModel(name);
        }

        /// <summary>
        /// A scene outside bundles returns model.Scene unchanged. A bundled scene is named after
        /// the first scene path in its bundle, so Assets/Scenes/Level1.unity gives Level1. Each
        /// failure logs and returns an empty string.
        /// </summary>
        public string GetSceneName(SceneModel model)
        {
            if (!model.IsInBundle)
            {
                return model.Scene;
            }

            var scene = _bundlesConfig.BundleModels.FirstOrDefault(x => x.BundleName == model.SceneBundle);
            if (scene == null)
            {
                Debug.LogError("[BundleManager]: Не могу найти модель бандла");
                return string.Empty;
            }

            // Loading through the downloader records this scene bundle in its list, which
            // CleanSceneBundles later trims.
            AssetBundle bundle = BundleDownloader.LoadFromCache(scene);
            if (bundle == null)
            {
                Debug.LogError("[BundleManager]: Не могу найти бандл сцены в кэше");
                return string.Empty;
            }

            var scenes = bundle.GetAllScenePaths();
            if (scenes.Length == 0)
            {
                Debug.LogError("[BundleManager]: Не могу найти сцены в бандле");
                return string.Empty;
            }

            var sceneName = Path.GetFileNameWithoutExtension(scenes[0]);

            return sceneName;
        }

        /// <summary>
        /// Loads the PopupFader asset from the ui bundle and returns its PopupFader component.
        /// Returns null if any step fails or the prefab has no such component.
        /// </summary>
        public PopupFader GetPopupFaderPrefab()
        {
            if (_bundlesConfig == null)
            {
                Debug.LogWarning($"[BundleManager]: Не могу найти настройки!");
                // Synchronous, because the local load sets the config before returning and skips
                // the null callback.
                LoadBundlesConfigFromLocalStorage(null);
            }
            var bundle = _bundlesConfig.BundleModels.FirstOrDefault(x => x.BundleName == "ui");
            if (bundle == null)
            {
                Debug.LogError("[BundleManager]: Не могу найти модель бандла");
                return null;
            }

            var assetBundle = BundleDownloader.LoadFromCache(bundle);
            if (assetBundle == null)
            {
                Debug.LogError($"[BundleManager] Bundle '{ bundle.BundleName }' is null");
                return null;
            }

            var prefab = (GameObject)GetAssetFromBundle(assetBundle, "PopupFader");

            var result = prefab != null ? prefab.GetComponent<PopupFader>() : null;

            return result;
        }

        /// <summary>
        /// Same steps as GetPopupFaderPrefab, with the bundle and asset path taken from the UI
        /// model; returns the prefab's BaseWindow component or null.
        /// </summary>
        public BaseWindow GetWidnowPrefab(UIModel model)
        {
            if (_bundlesConfig == null)
            {
                Debug.LogWarning($"[BundleManager]: Не могу найти настройки!");
                LoadBundlesConfigFromLocalStorage(null);
            }
            var bundle = _bundlesConfig.BundleModels.FirstOrDefault(x => x.BundleName == model.WindowBundle);
            if (bundle == null)
            {
                Debug.LogError("[BundleManager]: Не могу найти модель бандла");
                return null;
            }

            var assetBundle = BundleDownloader.LoadFromCache(bundle);
            if (assetBundle == null)
            {
                Debug.LogError($"[BundleManager] Bundle '{ bundle.BundleName }' is null");
                return null;
            }

            var prefab = (GameObject)GetAssetFromBundle(assetBundle, model.WindowPrefabPath);

            var result = prefab != null ? prefab.GetComponent<BaseWindow>() : null;

            return result;
        }
    }
}
