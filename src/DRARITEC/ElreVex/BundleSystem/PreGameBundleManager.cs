/*
 * Runs the pre-game boot. It gets the bundles config (remote if a ping succeeds, else local), then
 * downloads every remote bundle not yet cached, then loads the first scene of the scene_start
 * bundle. During a download, LateUpdate polls reachability and cancels on network loss. Both a
 * cancel and a download error lead to an alert whose retry button restarts the bundle step.
 * _isDownloading, _isDownloadingDispose and _showingPlayWnd tie these paths together. When a
 * download took place, a play window waits for the user before the scene loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRARITEC.BundleSystem;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    public class PreGameBundleManager : MonoBehaviour
    {
        [SerializeField]
        private PreGameDownloadWindow _downloadWindow;

        [SerializeField]
        private PreGameAlertWindow _alertWindow;

        [SerializeField]
        private PreGameAlertWindow _playWindow;

        private IBundleDownloader _bundleDownloader;
        private BundleDownloadingSettings _bundleDownloadingSettings;
        private BundlesConfig _bundlesConfig;

        /// <summary>
        /// True only while LateUpdate is disposing the download, so LoadStartScene ignores a
        /// completion during that call.
        /// </summary>
        private bool _isDownloadingDispose;

        private IDisposable _downloading;
        /// <summary>
        /// Time of the last reachability check. It starts at the default minimum, so the first
        /// check of a download runs at once.
        /// </summary>
        private DateTime _currentDateTime;
        private const float UpdateInSeconds = 1.5f;

        private bool _isDownloading;
        /// <summary>
        /// Set when a real download finished, so the player confirms through the play window before
        /// the scene switch.
        /// </summary>
        private bool _showingPlayWnd;

        private const string StartSceneBundle = "scene_start";

        /// <summary>
        /// Windows start hidden; the settings asset must exist in Resources, because the config
        /// paths come from it.
        /// </summary>
        void Start()
        {
            _alertWindow.Hide(true);
            _downloadWindow.Hide(true);
            _playWindow.Hide(true);

            _bundleDownloader = new LeoTigBundleDownloader();
            _bundleDownloadingSettings = Resources.Load<BundleDownloadingSettings>(nameof(BundleDownloadingSettings));

            DownloadConfigAndBundles();
        }

        private void DownloadConfigAndBundles()
        {
            // Clears any retry handler left from an earlier attempt before the config is fetched
            // again.
            _alertWindow.RemoveActionOnRetry();

            InitBundlesConfig(true, () =>
            {
                DownloadBundles(LoadStartScene);
            });
        }

        /// <summary>
        /// Same choice as BundleManager.Init: remote after a successful 0.2 ping, otherwise local,
        /// with onInited called after either path.
        /// </summary>
        private void InitBundlesConfig(bool downloadBundlesRemoteConfig, Action onInited)
        {
            if (downloadBundlesRemoteConfig && _bundleDownloader.Ping(0.2f))
            {
                DownloadBundlesConfig(onInited);
                return;
            }

            LoadBundlesConfigFromLocalStorage(onInited);
        }

        private void DownloadBundlesConfig(Action onInited)
        {
            string url = _bundleDownloadingSettings.GetRemoteConfigPath();

            Debug.Log($"[BundleManager]: Start downloading config from remote path {url}");
            
            ObservableWWW.Get(url)
                .Timeout(TimeSpan.FromSeconds(1))
                .Do(json =>
                {
                    _bundlesConfig = JsonUtility.FromJson<BundlesConfig>(json);
                    File.WriteAllText(_bundleDownloadingSettings.GetLocalConfigPath(), json);
                })
                .DoOnCompleted(() =>
                {
                    Debug.Log($"[BundleManager]: Config succesfully downloaded from remote path {url}");

                    onInited();
                })
                .DoOnError(e =>
                {
                    Debug.LogError($"[BundleManager]: Remote download error: {url}  {e}");
                    LoadBundlesConfigFromLocalStorage(onInited);
                })
                .Subscribe();
        }

        private void LoadBundlesConfigFromLocalStorage(Action onInited)
        {
            string localPath = _bundleDownloadingSettings.GetLocalConfigPath();

            if (File.Exists(localPath))
            {
                string json = File.ReadAllText(localPath);
                _bundlesConfig = JsonUtility.FromJson<BundlesConfig>(json);
            }
            else
            {
                var modelsKeeper = Resources.Load<BundleModelsKeeper>("BundleModelsKeeper");

                if (modelsKeeper == null)
                {
                    throw new Exception("[BundleManager] Can't find BundleModelsKeeper in resources");
                }

                _bundlesConfig = modelsKeeper.ToBundlesConfig();
                string json = JsonUtility.ToJson(_bundlesConfig);
                File.WriteAllText(localPath, json);
            }

            onInited();
        }
        /// <summary>
        /// Checks every non-null model in the config. Remote ones that are not cached are collected
        /// for download. A model neither remote nor built in stops the step with only a log.
        /// Without network, shows the retry alert; with nothing to download, hides the windows and
        /// continues at once.
        /// </summary>
        private void DownloadBundles(Action onCompleted)
        {
            _alertWindow.Hide(true);
            var bundlesToDownload = new List<BundleModel>();
            var modelsToLoad = new List<BundleModel>();
            float downloadMegaBytes = 0f;

            foreach (BundleModel model in _bundlesConfig.BundleModels.Where(x => x != null))
            {
                if (!model.Remote && !model.BuildIn)
                {
                    Debug.LogError($"[BundleManager] Bundle '{model.BundleName}' not remote or build in!");
                    return;
                }

                if (model.Remote && !model.IsCached())
                {
                    bundlesToDownload.Add(model);
                    downloadMegaBytes += model.GetMegaBytesCount();
                }
                modelsToLoad.Add(model);
            }

            if (bundlesToDownload.Any())
            {
                if (!_bundleDownloader.Ping(0.2f))
                {
                    RetryBundlesDownloading();
                    return;
                }

                _downloadWindow.Hide(false);
                string url = _bundleDownloadingSettings.GetRemoteBundlesPath();

                Action<float> onProgressChanged = p => _downloadWindow.UpdateProgress(p);

                _isDownloading = true;

                // Each downloaded bundle is unloaded straight away, so the download only fills the
                // cache. onCompleted runs when the whole batch finishes, and an error goes to the
                // retry path.
                _downloading = _bundleDownloader.LoadFromCacheOrDownloadAsync(url, bundlesToDownload, onProgressChanged)
                    .Do(bundle => bundle.Unload(true))
                    .DoOnCompleted(onCompleted).Subscribe(_ => { }, e =>
                    {
                        Debug.LogError($"[BundleManager]: Bundles download error: {url}  {e}");
                        AfterDispose();
                    });

            }
            else
            {
                _isDownloading = false;
                _alertWindow.Hide(true);
                _downloadWindow.Hide(true);
                onCompleted();

            }
        }

        /// <summary>
        /// The retry button reruns only the bundle step with the config already loaded, then
        /// continues to the start scene.
        /// </summary>
        private void RetryBundlesDownloading()
        {
            _alertWindow.Hide(false);
            _downloadWindow.Hide(true);

            _alertWindow.SetActionOnRetry(() =>
            {
                _alertWindow.Hide(true);
                _downloadWindow.Hide(false);
                DownloadBundles(LoadStartScene);
            });
        }

        /// <summary>
        /// At most once every 1.5 s while downloading: after a check at 10.0 s, the next one runs
        /// at 11.5 s or later. With no network, disposes the download subscription and moves to the
        /// retry alert.
        /// </summary>
        private void LateUpdate()
        {
            if (!_isDownloading)
            {
                return;
            }

            if (DateTime.UtcNow.Subtract(_currentDateTime).TotalSeconds < UpdateInSeconds)
            {
                return;
            }

            _currentDateTime = DateTime.UtcNow;

            if (Application.internetReachability == NetworkReachability.NotReachable &&
                _downloading != null &&
                !_isDownloadingDispose)
            {
                Debug.Log("Disposing");
                _isDownloadingDispose = true;
                _downloading.Dispose();

                AfterDispose();
            }
        }

        /// <summary>
        /// Resets the download flags before showing the retry alert, so a new attempt starts clean.
        /// </summary>
        private void AfterDispose()
        {
            _isDownloading = false;
            _downloading = null;
            _isDownloadingDispose = false;

            RetryBundlesDownloading();
        }

        /// <summary>
        /// After a download, shows the play window with LoadScene as its button action; with
        /// nothing downloaded, loads the scene immediately.
        /// </summary>
        private void LoadStartScene()
        {
            if (_isDownloadingDispose)
            {
                return;
            }

            if (_isDownloading)
            {
                _showingPlayWnd = true;
            }

            _isDownloading = false;

            if (_showingPlayWnd)
            {
                _playWindow.Hide(false);
                _playWindow.SetActionOnRetry(LoadScene);
            }
            else
            {
                LoadScene();
            }
        }

        /// <summary>
        /// Hides every window and loads scene_start through the downloader, which also records it
        /// as a scene bundle. It opens the bundle's first scene by file name. A missing bundle or
        /// one without scenes logs and stops there.
        /// </summary>
        private void LoadScene()
        {
            _playWindow.Hide(true);
            _downloadWindow.Hide(true);
            _alertWindow.Hide(true);
            _showingPlayWnd = false;

            Debug.Log("LoadStartScene");

            AssetBundle bundle = _bundleDownloader.LoadFromCache(_bundlesConfig.GetModel(StartSceneBundle));

            if (bundle == null)
            {
                Debug.Log("[PreGameBundleManager]: Пытаюсь получить стартовый бандли из кеша");
                return;
            }

            var scenes = bundle.GetAllScenePaths();
            if (scenes.Length == 0)
            {
                Debug.LogError("[PreGameBundleManager]: Не могу найти сцены в стартовом бандле");
                return;
            }

            var sceneName = Path.GetFileNameWithoutExtension(scenes[0]);

            SceneManager.LoadScene(sceneName);
        }
    }
}
