/*
 * Runs the in-game HUD window. While it is open, it wires the character, settings and go-to-hub
 * buttons, keeps the chance-offer button in step with ChanceOfferController, and hides
 * scene-specific elements in the tutorial and hub scenes. Blocking the window switches scene
 * interaction and scene-button input off through UserInputController. The back-button handler
 * reads that input state and the window stack to choose between an exit confirmation and the
 * go-to-hub popup. Update polls every frame for the debug gesture and toggles the debug window,
 * with a half-second real-time lockout between toggles.
 */
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.UI.ChanceOffer;
using DRARITEC.ElreVex.UI.Dialog;
using DRARITEC.NodeQuestSystem;
using DRARITEC.UI;
using System.Collections;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI.GameHUD
{
    public class GameHud : BaseWindow, IGameHud, IDialogViewContainer, ICollectPanelContainer, ICharButtonContainer

    {
        /// <summary>
        /// Number of simultaneous touches that counts as the debug gesture; four or more fingers
        /// act like the backquote key.
        /// </summary>
        private const int DebugTouch = 4;
        [SerializeField] private CharButtonComponent _charButtonComponent;
        [SerializeField] private Button _selectCharacterButton;
        [SerializeField] private Button _settingsButton;
        [SerializeField] private Button _goHubButton;

        /// <summary>
        /// These objects are only deactivated on open, never re-enabled by this class, and null
        /// slots are skipped.
        /// </summary>
        [SerializeField] [Header("Hide at LOC_Tutor")] private GameObject[] _hideElementsAtTutor;
        [SerializeField] [Header("Hide at LOC_Hub")] private GameObject[] _hideElementsAtHub;

        [SerializeField] private CollectingItemPanel _collectingItemPanel;
        [SerializeField] private DialogView _dialogView;
        [SerializeField] private ChanceOfferButton _chanceOfferButton;

        private const ScenesSystem.SceneId LocTutor = ScenesSystem.SceneId.LOC_Tutorial;
        private const ScenesSystem.SceneId LocHub = ScenesSystem.SceneId.LOC_Hub;
        private const string ApplicationQuitLocKey = "EXIT_CONFIRM";

        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker { get; set; }
        [Dependency]
        public ILocationController LocationController { get; set; }
        [Dependency]
        public ChanceOfferController ChanceOfferController { get; set; }
        [Dependency]
        public UserInputController UserInputController { get; set; }
        [Dependency]
        public EnergyController EnergyController { get; set; }
        [Dependency]
        public CollectItemsWrapper CollectItemsWrapper { get; set; }
        [Dependency]
        public GameSaveController GameSaveController { get; set; }

        public CollectingItemPanel CollectingItemPanel
        {
            get { return _collectingItemPanel; }
        }

        public IDialogView DialogView
        {
            get { return _dialogView; }
        }

        /// <summary>
        /// Kept so OnAgeConfirmed can unsubscribe from the parent-gate window that
        /// OpenSettingsWindow opened.
        /// </summary>
        private ParentScreenWindow _parentScreen;
        /// <summary>
        /// Non-null while the exit confirmation is open, so ConfirmCloseApplication opens at most
        /// one at a time.
        /// </summary>
        private YesNoWindow _confirmExitWindow;
        /// <summary>
        /// Flipped only by OpenDebug: the next gesture opens the debug window when false and closes
        /// it when true.
        /// </summary>
        private bool _isDebugPanelShowed;
        /// <summary>
        /// True during the 0.5 s lockout after a gesture. Input.touchCount stays at four or more on
        /// every frame while the fingers are down, so without this the window would toggle every
        /// frame.
        /// </summary>
        private bool _inputThresholdEnabled;

        private const WindowId SelectCharScreen = WindowId.CharactersScreen;
        private const WindowId SettingsWindow = WindowId.SettingsWindow;
        private const WindowId GoToHubPopup = WindowId.GoHUBConfirmScreen;

        /// <summary>
        /// Blocking the HUD also turns off player scene interaction and scene buttons, and
        /// unblocking turns them back on; OnBackButtonAction reads the SceneButtons state.
        /// </summary>
        protected override void OnBlock(bool isBlocked)
        {
            base.OnBlock(isBlocked);
            SetUserInputEnabled(!isBlocked);
        }

        private void SetUserInputEnabled(bool isEnable)
        {
            UserInputController.SetInputTypeEnabled(Models.UserInputType.PlayerSceneInteraction, isEnable);
            UserInputController.SetInputTypeEnabled(Models.UserInputType.SceneButtons, isEnable);
        }

        public override void OnBackButtonAction()
        {
            if (!UserInputController.IsInputTypeEnabled(Models.UserInputType.SceneButtons))
            {
                return;
            }

            if (IsWindowHided || IsWindowBlocked)
            {
                return;
            }

            // Goes on only once the location is loaded and the HUD is the single opened window and
            // the last in the list, so a back press with any popup open is ignored here.
            if (!LocationLoadedChecker.IsLocationLoaded() || BaseUIController.OpenedWindows.Count != 1 ||
                BaseUIController.LastUiInList.WindowId != WindowId ||
                IsWindowHided || IsWindowHided)
            {
                return;
            }

            // In the hub or tutorial, back asks to quit the application; in any other location it
            // offers the return to the hub.
            if (LocationController.CurrentSceneId == LocHub)
            {
                ConfirmCloseApplication();
                return;
            }

            if (LocationController.CurrentSceneId == LocTutor)
            {
                ConfirmCloseApplication();
                return;
            }

            OpenGoHubPopup();
        }

        private void ConfirmCloseApplication()
        {
            // Stops a second exit dialog from stacking; the field is cleared in
            // ConfirmExitWindowOnClosed.
            if (_confirmExitWindow != null)
                return;

            _confirmExitWindow = BaseUIController.OpenWindow<YesNoWindow>(WindowId.ConfirmScreen, false, true);
            _confirmExitWindow.SetLocalizationKey(ApplicationQuitLocKey);
            // Both handlers are removed in ConfirmExitWindowOnClosed, so the subscriptions last as
            // long as the window.
            _confirmExitWindow.Closed += ConfirmExitWindowOnClosed;
            _confirmExitWindow.OnYesClick += ConfirmExitWindowOnYesClick;
        }

        /// <summary>
        /// The window closes after this, and ConfirmExitWindowOnClosed unsubscribes and clears the
        /// field.
        /// </summary>
        private void ConfirmExitWindowOnYesClick()
        {
            Application.Quit();
        }

        private void ConfirmExitWindowOnClosed()
        {
            _confirmExitWindow.OnYesClick -= ConfirmExitWindowOnYesClick;
            _confirmExitWindow.Closed -= ConfirmExitWindowOnClosed;
            _confirmExitWindow = null;
        }

        /// <summary>
        /// OnCloseAction removes these listeners with RemoveAllListeners, so an open/close pair
        /// does not leave duplicate handlers on the buttons.
        /// </summary>
        protected override void OnOpenAction()
        {
            _selectCharacterButton.onClick.AddListener(OpenSelectCharWnd);
            _settingsButton.onClick.AddListener(OpenSettingsWindow);
            _goHubButton.onClick.AddListener(OpenGoHubPopup);

            CheckOffer();
            IsWindowTriggerComponents = true;

            // The two scene checks are independent; in any other scene no element is hidden.
            if (LocationController.CurrentSceneId == LocTutor)
            {
                for (var i = 0; i < _hideElementsAtTutor.Length; i++)
                {
                    if (_hideElementsAtTutor[i] != null)
                    {
                        _hideElementsAtTutor[i].SetActive(false);
                    }
                }
            }

            if (LocationController.CurrentSceneId == LocHub)
            {
                for (var i = 0; i < _hideElementsAtHub.Length; i++)
                {
                    if (_hideElementsAtHub[i] != null)
                    {
                        _hideElementsAtHub[i].SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Brings the offer button in line with the controller. If an offer may be shown and none
        /// is showing, it starts the offer, subscribes to its end event and shows the button.
        /// Otherwise it unsubscribes, hides the button and clears the showing flag.
        /// </summary>
        private void CheckOffer()
        {
            if (ChanceOfferController.CanShowOffer)
            {
                // Because IsCurrentlyShowing is set here, reopening or unhiding the HUD does not
                // start the same offer twice or subscribe twice.
                if (ChanceOfferController.IsCurrentlyShowing)
                    return;

                ChanceOfferController.StartShowingOffer();
                ChanceOfferController.EndShowingChanceOffer += OnEndShowingChanceOffer;
                _chanceOfferButton.Show();
                ChanceOfferController.IsCurrentlyShowing = true;
            }
            else
            {
                ChanceOfferController.EndShowingChanceOffer -= OnEndShowingChanceOffer;
                _chanceOfferButton.Hide();
                ChanceOfferController.IsCurrentlyShowing = false;
            }
        }

        /// <summary>
        /// When the offer ends, CheckOffer runs again; if CanShowOffer is then false, the button is
        /// hidden and this handler unsubscribes itself.
        /// </summary>
        private void OnEndShowingChanceOffer()
        {
            CheckOffer();
        }

        /// <summary>
        /// Clearing IsCurrentlyShowing lets the next OnOpenAction start the offer again if
        /// CanShowOffer still holds.
        /// </summary>
        protected override void OnCloseAction()
        {
            _selectCharacterButton.onClick.RemoveAllListeners();
            _settingsButton.onClick.RemoveAllListeners();
            _goHubButton.onClick.RemoveAllListeners();
            ChanceOfferController.EndShowingChanceOffer -= OnEndShowingChanceOffer;
            ChanceOfferController.IsCurrentlyShowing = false;
        }

        /// <summary>
        /// The offer is re-checked when the HUD becomes visible, since it may have ended or become
        /// available while hidden.
        /// </summary>
        protected override void OnHideAction(bool isHided)
        {
            if (!isHided)
            {
                CheckOffer();
            }
        }

        protected override void OnBlockAction(bool isBlocked)
        {

        }

        public override void OnCustomAction(string action)
        {

        }

        public void OpenSelectCharWnd()
        {
            var charactersWindow = BaseUIController.OpenWindow<SelectCharacterWindow>(SelectCharScreen, false, true);
            charactersWindow.OpenWithCurrentCharacter();
        }

        private void OpenSettingsWindow()
        {
            // On iPhone, settings sit behind the ParentScreen age gate and open only after
            // AgeConfirmed reports true.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _parentScreen = BaseUIController.OpenWindow<ParentScreenWindow>(WindowId.ParentScreen, false, true);
                _parentScreen.AgeConfirmed += OnAgeConfirmed;
            }
            else
            {
                BaseUIController.OpenWindow(SettingsWindow, false, true);
            }
        }

        private void OnAgeConfirmed(bool isConfirmed)
        {
            // Unsubscribing on the first answer means a later reopen of the gate subscribes afresh
            // without stacking handlers.
            if (_parentScreen != null) _parentScreen.AgeConfirmed -= OnAgeConfirmed;

            if (isConfirmed)
                BaseUIController.OpenWindow(SettingsWindow, false, true);
        }

        private void OpenGoHubPopup()
        {            
            // Ignored while the location is loading, a collection animation is playing or a save
            // is running.
            if (LocationLoadedChecker.IsLocationLoaded() == false || CollectItemsWrapper.CollectionAnimationIsPlaying || GameSaveController.IsCurrentlySaving)
            {
                return;
            }
            BaseUIController.OpenWindow(GoToHubPopup, true, true);
        }

        /// <summary>
        /// Ends the debug-gesture lockout after 0.5 s of real time, so the lockout still runs out
        /// while Time.timeScale is zero.
        /// </summary>
        private IEnumerator WaitForInputThreshold()
        {
            yield return new WaitForSecondsRealtime(0.5f);
            _inputThresholdEnabled = false;
        }

        private void Update()
        {
            OpenDebug();
        }

        private void OpenDebug()
        {
            if (Input.GetKeyDown(KeyCode.BackQuote) || Input.touchCount >= DebugTouch)
            {
                if (!_inputThresholdEnabled)
                {
                    // Set before the toggle, so later frames with the key or touches still held
                    // are ignored until the coroutine clears it.
                    _inputThresholdEnabled = true;
                    StartCoroutine(WaitForInputThreshold());

                    // Looked up before the toggle and used only to close the window in the else
                    // branch.
                    var debugWindow = BaseUIController.GetOpenedWindow(WindowId.DebugWindow, false);

                    if (!_isDebugPanelShowed)
                    {
                        BaseUIController.OpenWindow(WindowId.DebugWindow, true, true);
                        _isDebugPanelShowed = true;
                    }
                    else
                    {
                        debugWindow.Close();
                        _isDebugPanelShowed = false;
                    }
                }
            }
        }

        public CharButtonComponent CharButton => _charButtonComponent;
    }
}
