/*
 * Builds the game's dependency container once at startup and keeps its host object alive across
 * scene loads. Awake sets frame rate, logging and encrypted preferences first, then registers
 * config assets from Resources, scene objects given by hierarchy path, and lazily created
 * singletons. Many concrete types are also exposed under several interfaces through factories that
 * resolve the concrete registration. Only after all registrations does it resolve and initialise
 * purchasing and the bundle manager. When the bundle manager reports completion, OnInited tells
 * the logo screen and then raises Inited.
 */
using System;
using CodeStage.AdvancedFPSCounter;
using DarkTonic.MasterAudio;
using DefaultNamespace;
using DRARITEC.BundleSystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.ExtendedNotifications;
using DRARITEC.ElreVex.Analytics;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core.Entities;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.Core.Input;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.Core.Settings;
using DRARITEC.ElreVex.Data;
using DRARITEC.ElreVex.FastShadowReceiver;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.Quests;
using DRARITEC.ElreVex.SoundLocalization;
using DRARITEC.ElreVex.Stats;
using DRARITEC.ElreVex.UI;
using DRARITEC.ElreVex.UI.ChanceOffer;
using DRARITEC.ElreVex.Wrappers;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using DRARITEC.Unity;
using DRARITEC.UserRating;
using DRARITEC.QualityManager;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using Container = UnityDI.Container;

namespace DRARITEC.ElreVex.Core
{
    public class GameMain : MonoBehaviour
    {
        /// <summary>
        /// Scene reference that OnInited notifies before any Inited subscriber runs.
        /// </summary>
        [SerializeField]
        private LogoShow _logoShow;

        /// <summary>
        /// Hidden at startup, so the FPS counter only shows if something else reactivates it.
        /// </summary>
        [SerializeField]
        private AFPSCounter _fpsCounter;

        /// <summary>
        /// Raised once bundle loading completes, after the logo screen has been notified.
        /// </summary>
        public event Action Inited;

        /// <summary>
        /// Exposes the builder under its base Container type, so other code can resolve from the
        /// same registrations.
        /// </summary>
        public Container Container => _container;

        private SceneObjectBuilder _container;

        private void Awake()
        {
            // Caps rendering at 30 frames per second for the whole app.
            Application.targetFrameRate = 30;
            // Keeps this object, and the container it owns, alive when scenes change, so later
            // scenes resolve against the same registrations.
            DontDestroyOnLoad(gameObject);
            _fpsCounter.gameObject.SetActive(false);
            ParsersFactory.Init();

            // Turns off every Debug log call, so warnings such as the empty-settings warning in
            // GameSettingsController.Load are not printed.
            Debug.unityLogger.logEnabled = false;
            // Must run before any encrypted preference access; resolving GameSettingsController,
            // for example, loads its settings from these preferences as soon as it is injected.
            ZPlayerPrefs.Initialize("ZPLAYERPREFS_PASSWORD_PLACEHOLDER", "ZPLAYERPREFS_SALT_PLACEHOLDER");

            // Registers the builder as Container so dependents can request the container itself.
            _container = new SceneObjectBuilder();
            _container.RegisterInstance<Container>(_container);
            // Config assets are loaded eagerly from Resources paths; Resources.Load returns null
            // when no asset exists at a path.
            _container.RegisterInstance(Resources.Load<ScenesModelKeeper>("ScenesSystem/ScenesModelKeeper"));
            _container.RegisterInstance(Resources.Load<InitialData>("Saves/InitialData"));
            _container.RegisterInstance(Resources.Load<EnergyConfig>("Energy/EnergyConfig"));
            _container.RegisterInstance(Resources.Load<LocationPositions>("Location/LocationPositions"));
            _container.RegisterInstance(Resources.Load<ChanceOfferSettings>("ChanceOfferSettings"));
            // Uses the root Resources name matching the asset's CreateAssetMenu file name.
            _container.RegisterInstance(Resources.Load<RatingShowSettings>("RatingShowSettings"));
            _container.RegisterInstance(Resources.Load<BundleDownloadingSettings>("BundleDownloadingSettings"));

            // The same GameMain object is bound under its concrete type and three cache
            // interfaces, so each of them resolves to that one component.
            _container.RegisterSceneObject<GameCacheController>("GameMain");
            _container.RegisterSceneObject<IGameCacheController>("GameMain");
            _container.RegisterSceneObject<IEntityCacheController>("GameMain");
            _container.RegisterSceneObject<IInventoryCacheController>("GameMain");
            // UI controllers are bound to the Canvas object under both the base and the derived
            // type.
            _container.RegisterSceneObject<BaseUIController>("Canvas");
            _container.RegisterSceneObject<UiController>("Canvas");
            _container.RegisterSceneObject<IQuestSystem>("QuestSystem");
            // PlayerMovementInput depends on this checker to ignore touches until a location has
            // loaded.
            _container.RegisterSingleton<ILocationLoadedChecker, BaseLocationLoadedChecker>();
            _container.RegisterSceneObject<LeoTigQuestSystem>("QuestSystem");
            // Helper registrars add the UI and quest bindings to this same container.
            UiSystemRegistrator.Registrate(_container);
            QuestSystemRegistrator.Registrate(_container);

            _container.RegisterSceneObject<DiResolverForUScript>("_uScript");
            _container.RegisterSceneObject<LogoShow>("LogoShow");
            _container.RegisterSceneObject<ScenesSystemController>("GameMain");
            _container.RegisterSceneObject<IScenesSystem>("GameMain");
            _container.RegisterSceneObject<GameController>("GameMain");
            _container.RegisterSceneObject<PrefabManager>("GameMain");
            _container.RegisterSceneObject<EnergyController>("GameMain");
            _container.RegisterSceneObject<EnergyBreaker>("GameMain");
            _container.RegisterSceneObject<PlayerMovementInput>("GameMain");
            _container.RegisterSceneObject<InAppPurchaseController>("GameMain");
            _container.RegisterSceneObject<GameSaveController>("GameMain");

            _container.RegisterSceneObject<ISaveSystem>("GameMain");
            _container.RegisterSceneObject<AndroidHardwareButtonManager>("GameMain");
            _container.RegisterSceneObject<IHardwareButtonController>("GameMain");
            _container.RegisterSceneObject<ChanceOfferController>("GameMain");
            _container.RegisterSceneObject<ShowRatingController>("GameMain");

            // Bindings on the SCENE path refer to objects in the loaded location scene rather than
            // to the persistent GameMain object.
            _container.RegisterSceneObject<SceneController>("SCENE");
            _container.RegisterSceneObject<ShadowsController>("SCENE");
            // Registers the scene's main camera by its hierarchy path.
            _container.RegisterSceneObject<Camera>("SCENE/Main Camera");

            // The analytics component is bound both as itself and as IStatisticsController on the
            // same path.
            _container.RegisterSceneObject<AppMetrica>("GameMain/AppMetrica");
            _container.RegisterSceneObject<IStatisticsController>("GameMain/AppMetrica");
            _container.RegisterSingleton<IapStatsCollector>();
            _container.RegisterSceneObject<FacebookAnalyticsController>("GameMain/FacebookAnalyticsController");
            _container.RegisterSceneObject<NotificationsManagerWrapper>("GameMain/NotificationManagerWrapper");
            _container.RegisterSceneObject<UserRatingMain>("GameMain/UserRating");

            // EntitiesController is registered once as a singleton; the next three factories
            // resolve that registration, so every entities interface is served by the same
            // instance.
            _container.RegisterSingleton<EntitiesController>();
            _container.RegisterSingleton<BaseEntitiesController, EntitiesController>(() => _container.Resolve<EntitiesController>());
            _container.RegisterSingleton<ILeoTigEntitiesController, EntitiesController>(() => _container.Resolve<EntitiesController>());
            _container.RegisterSingleton<IEntitiesController, EntitiesController>(() => _container.Resolve<EntitiesController>());
            _container.RegisterSingleton<UserInputController>();
            // SceneController reports each loaded location to this controller through
            // ILocationController.
            _container.RegisterSingleton<ILocationController, LocationController>();

            // The character controller is created through ILeoAndTigCharController, and the
            // position and controller interfaces resolve through it, so all three share one
            // instance.
            _container.RegisterSingleton<Core.CurrentCharacter.ILeoAndTigCharController, Core.CurrentCharacter.CurrentCharacterController>();
            _container.RegisterSingleton<Core.CurrentCharacter.ICurrentCharacterPosition, Core.CurrentCharacter.CurrentCharacterController>(() => _container.Resolve<Core.CurrentCharacter.ILeoAndTigCharController>());
            _container.RegisterSingleton<ICurrentCharacterController, Core.CurrentCharacter.CurrentCharacterController>(() => _container.Resolve<Core.CurrentCharacter.ILeoAndTigCharController>());
            _container.RegisterSingleton<TimeManagement.ICurrentTimeProvider, TimeManagement.CurrentTimeProvider>();

            _container.RegisterSingleton<SoundLocalizationManager>();
            _container.RegisterSingleton<MusicManager>();
            // Playlist changes requested through IChangePlaylist reach the MusicManager singleton.
            _container.RegisterSingleton<IChangePlaylist, MusicManager>(() => _container.Resolve<MusicManager>());

            _container.RegisterSingleton<CollectItemsWrapper>();
            // Each wrapper interface resolves through its concrete singleton; ShowDialogWrapper is
            // shared by two dialog interfaces.
            _container.RegisterSingleton<ICollectItemsWrapper, CollectItemsWrapper>(() => _container.Resolve<CollectItemsWrapper>());
            _container.RegisterSingleton<ShowDialogWrapper>();
            _container.RegisterSingleton<IShowDialogWrapper, ShowDialogWrapper>(() => _container.Resolve<ShowDialogWrapper>());
            _container.RegisterSingleton<ILeoTigDialogWrapper, ShowDialogWrapper>(() => _container.Resolve<ShowDialogWrapper>());
            _container.RegisterSingleton<IStateWrapper, QuestStateWrapper>();
            _container.RegisterSingleton<IEntityInteractionWrapper, EntityInteractionWrapper>();
            // Resolving this controller loads the saved settings, writes languages to Localization
            // and applies audio muting, because its OnInjected calls Init.
            _container.RegisterSingleton<GameSettingsController>();
            _container.RegisterSingleton<HighlightersKeeper>();

            // The quality manager is created immediately rather than on first resolve.
            _container.RegisterInstance<IQualityManager>(new QualityManager.QualityManager());
            _container.RegisterSingleton<LeoTigBundleDownloader>();
            _container.RegisterSingleton<IBundleDownloader, LeoTigBundleDownloader>(() => _container.Resolve<LeoTigBundleDownloader>());

            // One BundleManager instance backs the bundle, scene, window and prefab manager
            // interfaces.
            _container.RegisterSingleton<BundleManager>();
            _container.RegisterSingleton<ILeoTigBundleManager, BundleManager>(() => _container.Resolve<BundleManager>());
            _container.RegisterSingleton<ISceneManager, BundleManager>(() => _container.Resolve<BundleManager>());
            _container.RegisterSingleton<IWindowManager, BundleManager>(() => _container.Resolve<BundleManager>());
            _container.RegisterSingleton<IPrefabManager, BundleManager>(() => _container.Resolve<BundleManager>());
            _container.RegisterSingleton<ISceneManager, BundleManager>(() => _container.Resolve<BundleManager>());
            _container.RegisterSingleton<IWindowManager, BundleManager>(() => _container.Resolve<BundleManager>());

            // Purchasing is initialised before bundle loading starts; the bundle manager is then
            // resolved, cast to its concrete type, and started with OnInited as its completion
            // callback.
            _container.Resolve<InAppPurchaseController>().Init();

            ((BundleManager)_container.Resolve<ILeoTigBundleManager>()).Init(false, OnInited);
        }

        /// <summary>
        /// Completion callback for bundle manager initialisation; the logo screen is updated before
        /// external Inited handlers run.
        /// </summary>
        private void OnInited()
        {
            _logoShow.OnGameMainInited();
            Inited?.Invoke();
        }
    }
}
