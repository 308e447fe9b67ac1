/*
 * Drives startup and every location change. After the logo sequence it either builds a fresh game
 * state from initial data or resumes the last save, then loads a scene through a chain of steps. A
 * load may wait for asset bundles first. It then changes the scene, loads entities from cache,
 * initialises quests, opens the HUD and places the character, in that order. A fader is shown from
 * the start and hidden a second after the HUD opens. The character-aware LoadLocation switches
 * saving off, and it comes back on only when player quests have started or a lookup fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.ElreVex.Core.CurrentCharacter;
using DRARITEC.ElreVex.Core.Entities;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.Data;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ElreVex.Quests;
using DRARITEC.ElreVex.SoundLocalization;
using DRARITEC.ElreVex.UI;
using DRARITEC.ElreVex.Wrappers;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UniRx;
using UnityUi.Localization;
using PlayerPrefs = DRARITEC.ElreVex.PlayerPrefsKeys.PlayerPrefs;

namespace DRARITEC.ElreVex.Core
{
    public class GameController : SceneObject
    {
        /// <summary>
        /// Target of every resumed save whose location is not the tutorial; the saved location
        /// itself is not reloaded.
        /// </summary>
        public const SceneId LocationHub = SceneId.LOC_Hub;
        /// <summary>
        /// HUD window the one-shot WindowOpened handler waits for; it is set just before that
        /// window is opened.
        /// </summary>
        private WindowId _currentGameHud;

        [Dependency]
        public InitialData InitialData { get; set; }
        [Dependency]
        public LogoShow LogoShow { get; set; }
        [Dependency]
        public BaseUIController UiController { get; set; }
        [Dependency]
        public ScenesSystemController ScenesSystemController { get; set; }
        [Dependency]
        public SoundLocalizationManager SoundLocalizationManager { get; set; }
        [Dependency]
        public MusicManager MusicManager { get; set; }
        [Dependency]
        public GameSaveController GameSaveController { get; set; }
        [Dependency]
        public IGameCacheController GameCacheController { get; set; }
        [Dependency]
        public ILeoAndTigCharController CurrentCharacterController { get; set; }
        [Dependency]
        public ILeoTigEntitiesController EntitiesController { get; set; }
        [Dependency]
        public LeoTigQuestSystem QuestSystem { get; set; }
        [Dependency]
        public ILeoTigBundleManager BundleManager { get; set; }
        [Dependency]
        public ILeoTigDialogWrapper LeoTigDialogWrapper { get; set; }
        [Dependency]
        public CollectItemsWrapper CollectItemsWrapper { get; set; }
        [Dependency]
        public LocationPositions LocationPositions { get; set; }

        [Dependency]
        public Settings.GameSettingsController GameSettingsController { get; set; }

        public override void Awake()
        {
            // base.Awake runs before any [Dependency] property is touched, and the initialisation
            // calls that follow rely on those properties being set.
            base.Awake();
            
            GameSettingsController.Init();
            CurrentCharacterController.Init();
            
            // The completion handler is attached before LogoShow is told the controller is ready
            // at the end of Awake, so a completion raised from that call still reaches it.
            LogoShow.SequenceCompleted += LogoShowOnSequenceCompleted;
            // SceneInited gets two listeners here, plus the temporary one InstanceScene attaches
            // for each load.
            ScenesSystemController.SceneInited += SoundLocalizationManager.OnLocationChanged;
            ScenesSystemController.SceneStartLoading += MusicManager.OnLocationStartChanging;
            ScenesSystemController.SceneInited += MusicManager.OnLocationInited;
            Localization.ChangeSoundLanguage += SoundLocalizationManager.OnSoundLocalizationChanged;
            ScenesSystemController.LocationFullyLoaded += QuestSystem.OnLocationFullyLoaded;
            
            LogoShow.OnGameControllerInitied();
        }

        private void LogoShowOnSequenceCompleted()
        {
            // Detaches first, so later completions never start a second load.
            LogoShow.SequenceCompleted -= LogoShowOnSequenceCompleted;
            
            // With no save yet, a new state is built from a clone of the initial player state and
            // the initial location data. It is stored in the save list and loaded as a first
            // launch, which uses InitialPosition if its location is the tutorial.
            if (GameSaveController.NoSaves)
            {
                var saveState = new GameState {
                    PlayerState = InitialData.InitialPlayerState.Clone(),
                    LocationsState = InitialData.LoadLocationsData()
                };
                
                GameSaveController.GameSaves.Add(saveState);
                LoadSave(saveState, true);
            }
            else
            {
                // Only the width key is checked, and the height is read alongside it.
                // SetResolution runs, in fullscreen, when either dimension differs: a stored
                // 1920x1080 against a current 1920x1200 triggers it.
                if (PlayerPrefs.HasKey(PlayerPrefKey.ScreenResolutionWidth))
                {
                    Debug.Log($"[GameController] Setting resolution");
                    var width = PlayerPrefs.GetInt(PlayerPrefKey.ScreenResolutionWidth);
                    var height = PlayerPrefs.GetInt(PlayerPrefKey.ScreenResolutionHeight);

                    if (Screen.currentResolution.width != width || Screen.currentResolution.height != height)
                    {
                        Screen.SetResolution(width, height, true);
                    }
                }

                LoadSave(GameSaveController.LastSave);
            }
        }

        /// <summary>
        /// Restores the cache from the save and reinitialises the dialog and collect-item wrappers
        /// before choosing a destination. The save's PlayerState is read without a null check, so a
        /// save object is required despite the default.
        /// </summary>
        public void LoadSave(GameState save = null, bool isFirstLaunch = false)
        {
            GameSaveController.RestoreCacheFromSave(save);
            LeoTigDialogWrapper.Init(GameCacheController.DialogLocationPairs);
            CollectItemsWrapper.Init();

            // Stays at the origin unless this is a first launch, and it only reaches a load in the
            // tutorial branch, since the hub branch passes the origin.
            var startPosition = new Vector3();
            if (isFirstLaunch)
            {
                startPosition = InitialData.InitialPosition;
            }
            
            // A save in the tutorial reloads the tutorial with the saved character; any other save
            // goes to the hub rather than to its saved location.
            if (save.PlayerState.CurrentLocation == SceneId.LOC_Tutorial)
            {
                LoadLocation(save.PlayerState.CurrentLocation, save.PlayerState.CurrentCharacter, startPosition, new Quaternion());
            }
            else
            {
                // A first start has no stored choice yet: it takes the character of the save.
                var character = CurrentCharacterController.CurrentCharacterId == EntityIDs.None ? save.PlayerState.CurrentCharacter : CurrentCharacterController.CurrentCharacterId;
                LoadLocation(LocationHub, character, new Vector3(), new Quaternion());
            }
        }

        /// <summary>
        /// Loads a location with an explicit character. It returns without loading while an item
        /// collection animation plays or a save is in progress, so the caller must try again.
        /// </summary>
        public void LoadLocation(SceneId sceneId, EntityIDs character)
        {
            if (CollectItemsWrapper.CollectionAnimationIsPlaying || GameSaveController.IsCurrentlySaving)
            {
                return;
            }
            
            if (GameSaveController.IsCurrentlySaving)
            {
                Observable.FromCoroutine(WaitOneFrame).DoOnCompleted(() => {
                    LoadLocation(sceneId, character);
                }).Subscribe();
                return;
            }
            
            // Saving stays off from here until the quests of the new location have started (see
            // OnEntitiesFromSaveLoaded) or a lookup fails.
            GameSaveController.IsSaveEnabled = false;
            
            PrepareBeforeLoadLocation();

            // The first entry with a matching SceneId wins if several exist.
            var intialPosition = LocationPositions.IntialPositions.FirstOrDefault(x => x.SceneId == sceneId);

            if (intialPosition == null)
            {
                Debug.LogError("[GameController] LoadLocation - can't get InitialPosition for location " + sceneId);
                GameSaveController.IsSaveEnabled = true;
                return;
            }
            
            // The rotation is stored as Euler angles; for example (0, 90, 0) becomes a quarter
            // turn about Y.
            LoadLocation(sceneId, character, intialPosition.PointLocalPosition, Quaternion.Euler(intialPosition.PointLocalRotation));
        }

        /// <summary>
        /// Finishes after one frame: the single yield null resumes on the next Update.
        /// </summary>
        private IEnumerator WaitOneFrame()
        {
            yield return null;
        }

        /// <summary>
        /// Reinitialises dialogs from the cached dialog-location pairs, along with the
        /// collect-items wrapper. Every LoadLocation overload calls it, so the four-argument one
        /// repeats it after the shorter overloads.
        /// </summary>
        private void PrepareBeforeLoadLocation()
        {
            LeoTigDialogWrapper.Init(GameCacheController.DialogLocationPairs);
            CollectItemsWrapper.Init();
        }

        /// <summary>
        /// Uses the same guards and position lookup as the overload above, but takes the current
        /// character and leaves IsSaveEnabled untouched.
        /// </summary>
        public void LoadLocation(SceneId sceneId)
        {
            if (CollectItemsWrapper.CollectionAnimationIsPlaying || GameSaveController.IsCurrentlySaving)
            {
                return;
            }
            
            PrepareBeforeLoadLocation();
            
            var intialPosition = LocationPositions.IntialPositions.FirstOrDefault(x => x.SceneId == sceneId);

            if (intialPosition == null)
            {
                Debug.LogError("[GameController] LoadLocation - can't get InitialPosition for location " + sceneId);
                return;
            }
            
            LoadLocation(sceneId, CurrentCharacterController.CurrentCharacterId, intialPosition.PointLocalPosition, Quaternion.Euler(intialPosition.PointLocalRotation));
        }
        /// <summary>
        /// Every other load path ends here.
        /// </summary>
        public void LoadLocation(SceneId location, EntityIDs character, Vector3 localPos, Quaternion localRot)
        {
            PrepareBeforeLoadLocation();
            
            var sceneModel = ScenesSystemController.ScenesModelKeeper.LocationModels.FirstOrDefault(x => x.SceneId == location);
            if (sceneModel == null)
            {
                Debug.LogError("[GameController] Can't find scene " + location);
                GameSaveController.IsSaveEnabled = true;
                return;
            }
            
            // Stays off for the whole load; WaitAndHideFader turns it back on once the HUD is up.
            UiController.VisibilityRules = false;
            
            // A scene with no bundle names is instanced at once; otherwise the bundle manager runs
            // first and starts the same process from its callback.
            if (!sceneModel.BundleNames.Any())
            {
                Debug.Log($"[GameController] BundleNames of scene model is empty. Load without bundles!");
                InstancingProccess(location, character, localPos, localRot)
                    .Subscribe();
            }
            else
            {
                BundleManager.BeforeSceneChanging(sceneModel, () => InstancingProccess(location, character, localPos, localRot).Subscribe());
            }
        }

        /// <summary>
        /// Concat subscribes to OnLocationLoaded only after InstanceScene completes, so entities
        /// are requested only once a scene has been inited. Subscribing shows the fader first. On
        /// completion, quests from the last save are initialised. Only their callback cleans the
        /// scene's bundles, opens the HUD, starts player quests and places the character, in that
        /// order.
        /// </summary>
        private IObservable<SceneId> InstancingProccess(SceneId location, EntityIDs character, Vector3 localPos, Quaternion localRot)
        {
            return Observable.Concat(InstanceScene(location), OnLocationLoaded(location))
                .DoOnCompleted(() =>
                {
                    QuestSystem.InitQuests(GameSaveController.LastSave.PlayerState.PlayerQuests, () =>
                    {
                        var sceneModel = ScenesSystemController.ScenesModelKeeper.LocationModels.FirstOrDefault(x => x.SceneId == location);
                        BundleManager.CleanSceneBundles(sceneModel);
                        
                        OnEntitiesFromSaveLoaded(location);
                        
                        SettingCharacter(location, character, localPos, localRot).Subscribe();
                    });
                })
                .DoOnSubscribe(() =>
                {
                    UiController.ShowFader(() => { }, 1f);
                });
        }
        
        private IObservable<SceneId> InstanceScene(SceneId location)
        {
            // Nothing happens until this is subscribed. The handler is added before ChangeScene is
            // called, so an init raised during that call is not missed. The first SceneInited,
            // whatever id it carries, is emitted and completes the sequence, and disposing the
            // subscription removes the handler.
            return Observable.Create<SceneId>(observer => {
                return Observable.FromEvent<SceneId>(action =>
                                 {
                                     ScenesSystemController.SceneInited += action;
                                     ScenesSystemController.ChangeScene(location).Subscribe();
                                 },
                    action => { ScenesSystemController.SceneInited -= action; }).Subscribe(id => {
                    observer.OnNext(id);
                    observer.OnCompleted();
                });
            });
        }

        private IObservable<SceneId> OnLocationLoaded(SceneId location)
        {
            // Follows the same pattern for entities: the handler is attached, static entities are
            // gathered, then cached entities are loaded. The id from EntitiesFromCacheLoaded is
            // passed on.
            return Observable.Create<SceneId>(observer => {
                return Observable.FromEvent<SceneId>(action =>
                                 {
                                     EntitiesController.EntitiesFromCacheLoaded += action;
                                     EntitiesController.GetStaticEntitiesOnLocation();
                                     EntitiesController.LoadEntitiesFromCache();
                                 },
                    action => { EntitiesController.EntitiesFromCacheLoaded -= action; }).Subscribe(id => {
                    observer.OnNext(id);
                    observer.OnCompleted();
                });
            });
        }

        private IObservable<SceneId> SettingCharacter(SceneId location, EntityIDs character, Vector3 localPos, Quaternion localRot)
        {
            // Places the character with the given local pose when subscribed, then emits the
            // location and completes synchronously; there is nothing to dispose.
            return Observable.Create<SceneId>(observer => {
                CurrentCharacterController.SetCurrentCharacter(character, false, localPos, localRot);
                observer.OnNext(location);
                observer.OnCompleted();
                return Disposable.Empty;
            });
        }
        
        private void OnEntitiesFromSaveLoaded(SceneId sceneId)
        {
            // Walks backwards so indices stay valid if Close removes the window from
            // OpenedWindows; every window except the loader screen is closed.
            for (var i = UiController.OpenedWindows.Count - 1; i >= 0; i--)
            {
                var window = UiController.OpenedWindows[i];
                if (window.WindowId != WindowId.LoaderScreen)
                {
                    window.Close();
                }
            }
            
            // The handler is attached before OpenWindow, so an event raised during that call is
            // caught.
            UiController.WindowOpened += UiControllerOnWindowOpened;
            _currentGameHud = WindowId.GameHUD;
            var gameHudWindow = UiController.OpenWindow(_currentGameHud, false, false);
            // The HUD is opened and hidden at once.
            gameHudWindow.Hide(true);
            
            ScenesSystemController.OnLocationFullyLoaded(sceneId);
            
            // Saving is switched back on only in this callback, once player quests from the cache
            // are running.
            QuestSystem.StartPlayerQuests(() =>
            {
                Debug.Log($"[GameController]: GameSaveController.IsSaveEnabled - true");
                GameSaveController.IsSaveEnabled = true;
            }, GameCacheController.Quests);
        }

        private void UiControllerOnWindowOpened(BaseWindow baseWindow)
        {
            // Reacts to the HUD only, then detaches, so the coroutines start once per load. The
            // fader hides after 1 second, and in the tutorial the resolution optimizer is also
            // enabled after 3 seconds.
            if (baseWindow.WindowId == _currentGameHud)
            {
                UiController.WindowOpened -= UiControllerOnWindowOpened;
                
                Debug.Log($"[GameController] Start Optimizer Coroutine");

                if (ScenesSystemController.GetCurrentSneneId() == SceneId.LOC_Tutorial)
                {
                    StartCoroutine(WaitAndEnableResolutionOptimizer());
                }
                StartCoroutine(WaitAndHideFader());
            }
        }

        private IEnumerator WaitAndHideFader()
        {
            yield return new WaitForSeconds(1);
            // Restores the visibility rules switched off in the four-argument LoadLocation, then
            // hides the fader.
            UiController.VisibilityRules = true;
            UiController.HideFader(null);
        }
        
        private IEnumerator WaitAndEnableResolutionOptimizer()
        {
            yield return new WaitForSeconds(3);

            Debug.Log($"[GameController] Enabling resolution optimizer");
            
            // Looks for a ResolutionOptimizer on the object named SCENE and enables it only when
            // that component is found.
            var optimizer = GameObject.Find("SCENE").GetComponent<ResolutionOptimizer>();

            if (optimizer != null)
            {
                Debug.LogError($"[GameCotroller]: Optimizer is enabled!");
                    
                optimizer.enabled = true;
            }
            else
            {
                Debug.LogError($"[GameCotroller]: Can't find optimizer");
            }
        }

        private void OnDestroy()
        {
            // Removes the sound-localization and quest subscriptions made in Awake.
            ScenesSystemController.SceneInited -= SoundLocalizationManager.OnLocationChanged;
            Localization.ChangeSoundLanguage -= SoundLocalizationManager.OnSoundLocalizationChanged;
            ScenesSystemController.LocationFullyLoaded -= QuestSystem.OnLocationFullyLoaded;
        }
    }
}
