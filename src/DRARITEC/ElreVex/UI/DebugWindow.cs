/*
 * Debug panel that, each time it opens, re-enables all its child buttons and wires them to game
 * services: loading locations, saving or deleting saves, changing energy, opening other debug
 * windows, switching the current character, sending a test notification and showing the rating
 * window. Two sliders set the quality level and the time scale, and two toggles switch renderer
 * components on the object tagged MainCamera. Every listener is attached in OnOpenAction, so the
 * controls do nothing before it runs. OnCloseAction strips the button and slider listeners so the
 * next open does not stack duplicate handlers. At the end of opening, the button for the current
 * scene and the create, previous and next save buttons are disabled.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ExtendedNotifications;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.QualityManager;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using DRARITEC.UserRating;
using HighlightingSystem;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class DebugWindow : ClosableBaseWindow
    {
        #region Variables

        #region Locations

        [Header("Локации")]
        [SerializeField]
        private Button _locHubBtn;
        [SerializeField]
        private Button _locGladeBtn;
        [SerializeField]
        private Button _locHolmolesBtn;
        [SerializeField]
        private Button _locSwampBtn;
        [SerializeField]
        private Button _locCliffsBtn;
        [SerializeField]
        private Button _locTutorBtn;
        #endregion

        #region Save
        [Header("Сохранения")]
        [SerializeField]
        private Button _createSavesBtn;
        [SerializeField]
        private Button _sendSavesBtn;
        [SerializeField]
        private Button _clearSavesBtn;
        [SerializeField]
        private Button _prevSavesBtn;
        [SerializeField]
        private Button _nextSavesBtn;
        #endregion

        #region Energy
        [Header("Энергия")]
        [SerializeField]
        private Button _addEnergy10;
        [SerializeField]
        private Button _addEnergy100;
        [SerializeField]
        private Button _removeEnergy10;
        [SerializeField]
        private Button _removeEnergy100;
        [SerializeField]
        private Slider _qualitySlider;
        [SerializeField]
        private Slider _speedSlider;

        #endregion

        #region Other
        [Header("Другое")]
        [SerializeField]
        private Button _windowsButton;
        [SerializeField]
        private Button _questsButton;
        [SerializeField]
        private Button _notificationButton;
        [SerializeField]
        private Button _rtgWindowButton;
        #endregion

        #region MainCamComponents
        [Header("Main camera components")]
        [SerializeField]
        private Toggle _highlightRendererToggle;
        [SerializeField]
        private Toggle _fastMobileBloomToggle;
        #endregion

        #region Character Change

        [Header("Смена персонажа")]
        [SerializeField]
        private Button _leoBtn;
        [SerializeField]
        private Button _tigBtn;
        [SerializeField]
        private Button _yaraBtn;
        [SerializeField]
        private Button _kubaBtn;
        [SerializeField]
        private Button _martikBtn;
        [SerializeField]
        private Button _milaBtn;
        #endregion
        /// <summary>
        /// Services used by the handlers and by the checks at the end of OnOpenAction, so they must
        /// be set before the window opens.
        /// </summary>
        [Dependency] public GameController GameController { get; set; }
        [Dependency] public GameSaveController GameSaveController { get; set; }
        [Dependency] public EnergyController EnergyController { get; set; }
        [Dependency] public IQualityManager QualityManager { get; set; }
        [Dependency] public UiController UiController { get; set; }
        #endregion
        [Dependency] public ICurrentCharacterController CurrentCharacterController { get; set; }
        [Dependency] public ILocationController LocationController { get; set; }
        [Dependency] public NotificationsManagerWrapper NotificationsManagerWrapper { get; set; }

        #region MainCamComponents
        /// <summary>
        /// Reads or writes enabled on the main camera's HighlightingRenderer, which is looked up
        /// again on every access. If the camera or the component is missing, the getter returns
        /// false and the setter does nothing, and GetMainCameraComponent logs an error.
        /// </summary>
        private bool CameraHighlightingEnable
        {
            get
            {
                var component = GetMainCameraComponent<HighlightingRenderer>();
                if (component == null)
                    return false;

                return component.enabled;
            }
            set
            {
                var component = GetMainCameraComponent<HighlightingRenderer>();
                if (component != null)
                {
                    component.enabled = value;
                }
            }
        }
        /// <summary>
        /// Same pattern as CameraHighlightingEnable, applied to the FastMobileBloom component.
        /// </summary>
        private bool FastMobileBloomEnable
        {
            get
            {
                var component = GetMainCameraComponent<FastMobileBloom>();
                if (component == null)
                    return false;

                return component.enabled;
            }
            set
            {
                var component = GetMainCameraComponent<FastMobileBloom>();
                if (component != null)
                {
                    component.enabled = value;
                }
            }
        }
        #endregion

        #region Local

        /// <summary>
        /// Disables the button for the scene that is already loaded. It must run after the
        /// enable-all pass in OnOpenAction, or that pass would undo it. A scene with no case here,
        /// including the one the glade button loads, leaves every location button enabled.
        /// </summary>
        private void CheckLocationsButton()
        {
            switch (LocationController.CurrentSceneId)
            {
                case SceneId.LOC_Cliffs:
                    _locCliffsBtn.GetComponent<Button>().interactable = false;
                    break;
                case SceneId.LOC_Holmoles:
                    _locHolmolesBtn.GetComponent<Button>().interactable = false;
                    break;
                case SceneId.LOC_Hub:
                    _locHubBtn.GetComponent<Button>().interactable = false;
                    break;
                case SceneId.LOC_Swamp:
                    _locSwampBtn.GetComponent<Button>().interactable = false;
                    break;
                case SceneId.LOC_Tutorial:
                    _locTutorBtn.GetComponent<Button>().interactable = false;
                    break;
            }
        }
        #endregion
        public override void OnBackButtonAction()
        {

        }
        protected override void OnOpenAction()
        {
            base.OnOpenAction();

            // Every child button is made interactable first, undoing disables left over from an
            // earlier open. The two checks at the end then disable specific buttons again.
            Canvas.interactable = true;
            Button[] buttons = gameObject.GetComponentsInChildren<Button>();
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].interactable = true;               
            }

            //LOCATIONS

            _locHubBtn.onClick.AddListener(()=> { GameController.LoadLocation(SceneId.LOC_Hub); ; });
            _locGladeBtn.onClick.AddListener(() => { GameController.LoadLocation(SceneId.LOC_ExampleQuest1); ; });
            _locHolmolesBtn.onClick.AddListener(() => { GameController.LoadLocation(SceneId.LOC_Holmoles); ; });
            _locSwampBtn.onClick.AddListener(() => { GameController.LoadLocation(SceneId.LOC_Swamp); ; });
            _locCliffsBtn.onClick.AddListener(() => { GameController.LoadLocation(SceneId.LOC_Cliffs); ; });
            _locTutorBtn.onClick.AddListener(() => { GameController.LoadLocation(SceneId.LOC_Tutorial); ; });

            //SAVES

            _createSavesBtn.onClick.AddListener(() => { GameSaveController.Save(null); });
            // Logs the persistent data folder so the output can be found there, then calls
            // DebugTools to unload player data to it.
            _sendSavesBtn.onClick.AddListener(() => { Debug.Log("[PLAYER DATA]: Check " + Application.persistentDataPath); DebugTools.UnloadPlayerDataToPersistent(); });
            _clearSavesBtn.onClick.AddListener(() => { GameSaveController.DeleteSaveFiles(); });
            _prevSavesBtn.onClick.AddListener(() => { return; });
            _nextSavesBtn.onClick.AddListener(() => { return; });

            //ENERGY

            _addEnergy10.onClick.AddListener(() => { EnergyController.AddEnergyToCurCharacter(10); });
            _addEnergy100.onClick.AddListener(() => { EnergyController.AddEnergyToCurCharacter(100); });
            _removeEnergy10.onClick.AddListener(() => { EnergyController.RemoveEnergyFromCurCharacter(10); });
            _removeEnergy100.onClick.AddListener(() => { EnergyController.RemoveEnergyFromCurCharacter(100); });
            
            //OTHER
            _windowsButton.onClick.AddListener(() => { UiController.OpenWindow(WindowId.WindowsDebugWindow,false, true); });
            _questsButton.onClick.AddListener(() => { UiController.OpenWindow(WindowId.QuestsDebugWindow, false, true); });
            // The slider is synced to the current quality level before its listener is attached,
            // so this assignment does not call OnQualitySliderValueChanged.
            _qualitySlider.value = QualitySettings.GetQualityLevel();
            _qualitySlider.onValueChanged.AddListener(OnQualitySliderValueChanged);
            // The speed slider is optional. Its listener is attached before its value is set, so
            // if GetCurrentSpeed differs from the slider's value the handler runs and re-derives
            // timeScale: 0.5 reads as 0 and maps back to 0.5, and any scale above 1 reads as 2 and
            // becomes 2.
            if(_speedSlider != null) 
            {
                _speedSlider.onValueChanged.AddListener(OnSpeedSliderValueChanged); 
                _speedSlider.value = GetCurrentSpeed();
            }

            //MAIN CAMERA COMPONENTS

            _highlightRendererToggle.isOn = CameraHighlightingEnable;
            _highlightRendererToggle.onValueChanged.AddListener((bool isOn) => CameraHighlightingEnable = isOn);

            _fastMobileBloomToggle.isOn = FastMobileBloomEnable;
            _fastMobileBloomToggle.onValueChanged.AddListener((bool isOn) => FastMobileBloomEnable = isOn);
            //CHANGE CHARACTER            
            _leoBtn.onClick.AddListener(() => { ChangeChar(EntityIDs.Leo); });
            _tigBtn.onClick.AddListener(() => { ChangeChar(EntityIDs.Tig); });
            _yaraBtn.onClick.AddListener(() => { ChangeChar(EntityIDs.Redyara); });
            _kubaBtn.onClick.AddListener(() => { ChangeChar(EntityIDs.Cuba); });
            _martikBtn.onClick.AddListener(() => { ChangeChar(EntityIDs.Martik); });
            _milaBtn.onClick.AddListener(() => { ChangeChar(EntityIDs.Mila); });

            // NOTIFICATION
            _notificationButton.onClick.AddListener(() => { SetNotification(); });

            //CHEck Locaation Buttons
            CheckLocationsButton();
            // Both checks run last so their disables survive the enable-all pass at the top of
            // this method.
            CheckSavesButtons();
            
            //RTG BUTTON
            _rtgWindowButton.onClick.AddListener(() => UserRatingMain.Instance.TryToShow());
        }
        /// <summary>
        /// Only interactable keeps these three buttons from firing, since their listeners are still
        /// attached above.
        /// </summary>
        private void CheckSavesButtons()
        {
            _createSavesBtn.interactable = false;
            _nextSavesBtn.interactable = false;
            _prevSavesBtn.interactable = false;

        }
        private void ChangeChar(EntityIDs charId)
        {
            CurrentCharacterController.SetCurrentCharacter(charId,true);
        }


        /// <summary>
        /// Removes the onClick listeners from every child button and the value listeners from both
        /// sliders, so the next OnOpenAction attaches fresh handlers without duplicates.
        /// </summary>
        protected override void OnCloseAction()
        {
            base.OnCloseAction();
            Button[] buttons = gameObject.GetComponentsInChildren<Button>();
            foreach (var b in buttons)
            {
                if (b != null)
                    b.onClick.RemoveAllListeners();
            }

            if (_qualitySlider != null)
                _qualitySlider.onValueChanged.RemoveAllListeners();
            if (_speedSlider != null)
                _speedSlider.onValueChanged.RemoveAllListeners();
        }

        /// <summary>
        /// The float is truncated to a quality index, so 2.6 becomes 2. SetQualityLevel is called
        /// only when that index differs from the current level.
        /// </summary>
        private void OnQualitySliderValueChanged(float value)
        {
            var level = QualitySettings.GetQualityLevel();
            if ((int)value != level)
            {
                _qualitySlider.value = value;
                QualitySettings.SetQualityLevel((int)value);
            }
        }     
        /// <summary>
        /// Maps the slider to three speeds: exactly 1 gives normal time, anything below 1 gives 0.5
        /// and anything above 1 gives 2. For example, a value of 0 sets 0.5.
        /// </summary>
        private void OnSpeedSliderValueChanged(float value)
        {
            if(value == 1)
            {
                Time.timeScale = 1;
            }
            else
            {
                Time.timeScale = value < 1 ? 0.5f : 2f;
            }
        }
        /// <summary>
        /// Inverse of the slider mapping: a timeScale of 1 reads as 1, anything above 1 reads as 2,
        /// and any other scale, such as 0.5 or 0, reads as 0.
        /// </summary>
        private int GetCurrentSpeed()
        {
            if (Time.timeScale == 1)
                return 1;
            return Time.timeScale > 1 ? 2 : 0;
        }
        protected override void OnHideAction(bool isHided)
        {
        }

        protected override void OnBlockAction(bool isBlocked)
        {
        }

        public override void OnCustomAction(string action)
        {
        }
        /// <summary>
        /// Sends a notification with fixed title, message and numeric arguments and with the night
        /// filter off.
        /// </summary>
        private void SetNotification()
        {
            NotificationsManagerWrapper.SetNotification(30, "Title", "Message", 11, NotificationsManagerWrapper.NightFilter.Off);
        }
        /// <summary>
        /// Finds the object tagged MainCamera, then the component of type T on it, repeating the
        /// search on every call. If either lookup fails, it logs an error and returns default,
        /// which is null because T is a class.
        /// </summary>
        private T GetMainCameraComponent<T>() where T : class
        {
            var camera = GameObject.FindWithTag("MainCamera");
            if (camera == null)
            {
                Debug.LogError("Can't find a gameObject with tag 'MainCamera'");
                return default;
            }

            var component = camera.GetComponent<T>();
            if (component == null)
            {
                Debug.LogError($"Can't find a {typeof(T).Name} component on 'MainCamera'");
                return default;
            }

            return component;
        }
    }
}
