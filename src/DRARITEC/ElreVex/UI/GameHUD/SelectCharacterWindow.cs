/*
 * Drives a character-picking window in the HUD, built on a carousel of character buttons. Picking
 * a character scrolls the carousel, and when the carousel finishes, the UI state is worked out
 * from whether the character is purchased or asleep, whether it is the current character, and
 * whether the scene is the hub. That state decides which action button and which central sprite
 * are shown. The window wires button and energy handlers when it opens and removes them when it
 * closes, while purchase events are subscribed only for the length of one purchase attempt.
 */
using System.Linq;
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.Stats;
using DRARITEC.ElreVex.UI.Misc;
using DRARITEC.ElreVex.UI.Offer;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using Sidema.CarouselPro;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System;
using DRARITEC;
using Object = UnityEngine.Object;

namespace DRARITEC.ElreVex.UI.GameHUD
{
    public class SelectCharacterWindow : ClosableBaseWindow
    {
        /// <summary>
        /// Each entry supplies a CharacterId, energy data, a purchase flag and three sprites, and
        /// its transform's parent is the carousel item for that character.
        /// </summary>
        [SerializeField] private CharacterHudInfo[] _selectCharButtons;
        /// <summary>
        /// Set only in SelectCharacter and null until the first carousel selection completes; the
        /// buy, confirm, energy and timer code all read it without checking for null.
        /// </summary>
        private CharacterHudInfo _currentSelectedChar;
        [Header("Кнопки")]
        [SerializeField] private Button _buyButton;
        [SerializeField] private Button _sleepButton;
        [SerializeField] private Button _confirmButton;
        [SerializeField] private Button _leoInfoButton;
        [SerializeField] private Button _goHubButton;
        [Header("Картинка центрального персонажа")]
        [SerializeField] private Image _centralChar;
        [Header("Дополнительные инструменты")]
        [SerializeField] private Carousel _carousel;
        [SerializeField] private Text _timer;
        [SerializeField] private Text _price;
        
        /// <summary>
        /// Reset at the start of every UpdateUi call and set again only by the IsSleep state, so
        /// LateUpdate refreshes the countdown only while a sleeping character is shown.
        /// </summary>
        private bool _isTimerActive = false;

        /// <summary>
        /// Being in the hub changes several rules: the close button is left as it is, the go-to-hub
        /// button is hidden, and the current character shows as ready to select rather than active.
        /// </summary>
        private const SceneId HubSceneId = SceneId.LOC_Hub;
        private const SceneId TutorSceneId = SceneId.LOC_Tutorial;
        private const WindowId GoToHubPopup = WindowId.GoHUBConfirmScreen;
        private const WindowId AlertPopup = WindowId.AlertWindow;
        private const string LeoAlertLocKey = "LEO_ALERT";

        /// <summary>
        /// Raised with the chosen id after the current character has been set and before the window
        /// closes.
        /// </summary>
        public event Action<EntityIDs> CharacterConfirm;

        [UnityDI.Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }
        [UnityDI.Dependency]
        public EnergyController EnergyController { get; set; }
        [UnityDI.Dependency]
        public InAppPurchaseController InAppPurchaseController { get; set; }
        [UnityDI.Dependency]
        public ILocationController LocationController { get; set; }
        [UnityDI.Dependency]
        public EnergyBreaker EnergyBreaker { get; set; }
        [UnityDI.Dependency]
        public IapStatsCollector IapStatsCollector { get; set; }

        /// <summary>
        /// When the close button is hidden, Back opens the go-to-hub confirmation instead, so Back
        /// cannot dismiss a window the player is meant to resolve.
        /// </summary>
        public override void OnBackButtonAction()
        {
            if (CloseBtn.IsActive())
            {
                Close();
            }
            else
            {
                OnGoHubButtonClick();
            }
        }

        protected override void OnOpenAction()
        {
            // Every subscription made here is undone in OnCloseAction; without that, reopening the
            // window would stack duplicate handlers.
            base.OnOpenAction();
            if (_selectCharButtons != null)
            {
                foreach (var i in _selectCharButtons)
                {
                    i.SelectCharacteClick += OnSelectCharacteClick;
                }
            }
            
            EnergyController.EnergyRestored += OnEnergyRestored;

            _buyButton.onClick.AddListener(OnBuyButtonClick);
            _sleepButton.onClick.AddListener(OnSleepButtonClick);
            // The lambda passes true, so confirming from the button always closes the window.
            _confirmButton.onClick.AddListener(()=>OnConfirmButtonClick(true));
            _leoInfoButton.onClick.AddListener(OnLeoInfoButtonClick);
            _goHubButton.onClick.AddListener(OnGoHubButtonClick);
        }

        /// <summary>
        /// Waits 1.2 seconds, then re-evaluates whichever character is selected at that moment
        /// rather than the one named in the event data, and rechecks the close button.
        /// </summary>
        private void OnEnergyRestored(CharacterEnergyData characterEnergyData)
        {
            Observable.Timer(TimeSpan.FromSeconds(1.2)).
                DoOnCompleted(() =>
                {
                    SelectCharacter(_currentSelectedChar);
                    CheckCloseButton();
                })
                .Subscribe();
        }


        /// <summary>
        /// When the current character is awake it is used. When it is asleep, the first awake
        /// purchased character in button order is used, then the first awake unpurchased one that
        /// is not Leo, and otherwise the current character is used anyway. For example, with the
        /// current character asleep, A awake but unpurchased, and B awake and purchased, B is
        /// chosen. If the current character has no button, the method logs an error and leaves the
        /// window as it is.
        /// </summary>
        public void OpenWithAutoCharSelection()
        {
            var curCharId = CurrentCharacterController.CurrentCharacterId;
            var curSelectedChar = _selectCharButtons.FirstOrDefault(x=>x.CharacterId == curCharId);
            if (curSelectedChar == null)
            {
                Debug.LogError("[SelectCharacterWindow] char is null");
                return;
            }
            if (curSelectedChar.CharacterEnergyData.IsSleep)
            {
                // Where is deferred, so both FirstOrDefault calls below run the sleep filter again
                // over the buttons.
                var sortedList = _selectCharButtons.Where(x => !x.CharacterEnergyData.IsSleep);
                var isNotSleepBought = sortedList.FirstOrDefault(x => InAppPurchaseController.IsPurchased(x.CharacterId));
                if (isNotSleepBought != null)
                {
                    OpenWithCharacter(isNotSleepBought.CharacterId);
                }
                else
                {
                    var isNotSleepAndNotPurState = sortedList.FirstOrDefault(x=> 
                    !InAppPurchaseController.IsPurchased(x.CharacterId) 
                    && x.CharacterId != EntityIDs.Leo);
                    if (isNotSleepAndNotPurState != null)
                    {
                        OpenWithCharacter(isNotSleepAndNotPurState.CharacterId);
                    }
                    else
                    {
                        OpenWithCharacter(curCharId);
                    }
                }
            }
            else
            {
                OpenWithCharacter(curCharId);
            }
        }

        public void OpenWithCurrentCharacter()
        {
            OpenWithCharacter(CurrentCharacterController.CurrentCharacterId);
        }

        /// <summary>
        /// The selection itself arrives later through the carousel callback, but the close and
        /// go-to-hub buttons are updated at once.
        /// </summary>
        public void OpenWithCharacter(EntityIDs charId)
        {
            OnSelectCharacteClick(charId);
            CheckButtonsStates();
        }

        private void CheckButtonsStates()
        {
            CheckCloseButton();
            CheckGoToHubButton();
        }

        /// <summary>
        /// In the hub the close button is left untouched. Elsewhere it is hidden, and it is shown
        /// only when the current character is not asleep and at least one purchased character is
        /// awake. All() on an empty list returns true, so having no purchased characters keeps it
        /// hidden.
        /// </summary>
        private void CheckCloseButton()
        {
            // Unity's overloaded equality treats a destroyed object as null; this guard matters
            // for the delayed energy callback, which can fire after the window is gone.
            if (this == null || gameObject == null) return;
            if (LocationController.CurrentSceneId == HubSceneId)
            {
                return;
            }

            CloseBtn.gameObject.SetActive(false);
            Debug.Log("[SelectCharacterWindow]: curSelectedChar isSleep " + _currentSelectedChar.CharacterEnergyData.IsSleep);
            var curSelectedChar =
                _selectCharButtons.FirstOrDefault(x => x.CharacterId == CurrentCharacterController.CurrentCharacterId);
            if ((curSelectedChar != null && curSelectedChar.CharacterEnergyData.IsSleep)
                || _selectCharButtons.Where(x=>x.IsPurchased).ToList().All(x => x.CharacterEnergyData.IsSleep))
            {
                CloseBtn.gameObject.SetActive(false);
            }
            else
            {
                CloseBtn.gameObject.SetActive(true);
            }
        }

        private void CheckGoToHubButton()
        {
            _goHubButton.gameObject.SetActive(LocationController.CurrentSceneId != HubSceneId);
        }

        /// <summary>
        /// Only four character ids open an offer window; any other id, such as Leo, opens nothing,
        /// but the stats event is still sent. The stat value falls back to character_screen only
        /// when no value is already set. All four purchase outcomes then route to OnPurchase, which
        /// removes these subscriptions.
        /// </summary>
        private void OnBuyButtonClick()
        {
            switch (_currentSelectedChar.CharacterId)
            {
                case EntityIDs.Redyara:
                    BaseUIController.OpenWindow<MainOfferWindow>(WindowId.MainOfferJara);
                    break;	
                case EntityIDs.Cuba:
                    BaseUIController.OpenWindow<MainOfferWindow>(WindowId.MainOfferCuba);
                    break;
                case EntityIDs.Martik:
                    BaseUIController.OpenWindow<MainOfferWindow>(WindowId.MainOfferMartik);
                    break;
                case EntityIDs.Mila:
                    BaseUIController.OpenWindow<MainOfferWindow>(WindowId.MainOfferMila);
                    break;
            }
            IapStatsCollector.SetStatCategory(StatCategories.Show);
            IapStatsCollector.SetStatKey(IapStatsCollector.GetKeyByCharId(_currentSelectedChar.CharacterId));
            if (IapStatsCollector.CurrentStatVal == StatVals.None)
            {
                IapStatsCollector.SetStatVal(StatVals.character_screen);
            }

            IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.None, StatKeys.None);  
            InAppPurchaseController.PurchaseSuccess += OnPurchase;
            InAppPurchaseController.PurchaseFailed += OnPurchase;
            InAppPurchaseController.PurchaseCanceled += OnPurchase;
            InAppPurchaseController.PurchaseEmeregencyStop += OnPurchaseEmeregencyStop;
        }

        /// <summary>
        /// The emergency-stop event carries no id, so it passes None to OnPurchase, which ignores
        /// the id anyway.
        /// </summary>
        private void OnPurchaseEmeregencyStop()
        {
            OnPurchase(EntityIDs.None);
        }

        /// <summary>
        /// Unsubscribes from all purchase outcomes, then re-evaluates the selected character, so a
        /// successful purchase turns the Buy button into Confirm.
        /// </summary>
        private void OnPurchase(EntityIDs entityIDs)
        {
            InAppPurchaseController.PurchaseSuccess -= OnPurchase;
            InAppPurchaseController.PurchaseFailed -= OnPurchase;
            InAppPurchaseController.PurchaseCanceled -= OnPurchase;
            InAppPurchaseController.PurchaseEmeregencyStop -= OnPurchaseEmeregencyStop;
            SelectCharacter(_currentSelectedChar);
        }

        private void OnSleepButtonClick()
        {
            
        }

        /// <summary>
        /// Needs a completed selection, since _currentSelectedChar is read without a null check.
        /// The second argument is true whenever the scene is not the hub.
        /// </summary>
        private void OnConfirmButtonClick(bool closeAfterConfirm = true)
        {
            CurrentCharacterController.SetCurrentCharacter(_currentSelectedChar.CharacterId, LocationController.CurrentSceneId != HubSceneId);
            CharacterConfirm?.Invoke(_currentSelectedChar.CharacterId);
            if (closeAfterConfirm)
            {
                Close();
            }
        }

        /// <summary>
        /// Shows the generic alert window with the Leo localization key instead of a purchase
        /// offer.
        /// </summary>
        private void OnLeoInfoButtonClick()
        {
            var alertWindow = BaseUIController.OpenWindow<AlertWindow>(WindowId.AlertWindow);
            alertWindow.SetLocalizationKey(LeoAlertLocKey);
        }        
        
        private void OnGoHubButtonClick()
        {
             BaseUIController.OpenWindow(WindowId.GoHUBConfirmScreen);
        }

        /// <summary>
        /// RemoveAllListeners also clears the confirm lambda, which could not be removed by
        /// reference. Purchase events are unsubscribed again here in case the window closes while a
        /// purchase is still pending.
        /// </summary>
        protected override void OnCloseAction()
        {
            base.OnCloseAction();
            if(EnergyBreaker.IsShowingSelectCharWnd) EnergyBreaker.IsShowingSelectCharWnd = false;
            if (_selectCharButtons != null)
            {
                foreach (var i in _selectCharButtons)
                {
                    i.SelectCharacteClick -= OnSelectCharacteClick;
                }
            }
            _buyButton.onClick.RemoveAllListeners();
            _confirmButton.onClick.RemoveAllListeners();
            _sleepButton.onClick.RemoveAllListeners();
            _leoInfoButton.onClick.RemoveAllListeners();
            _goHubButton.onClick.RemoveAllListeners();
            
            InAppPurchaseController.PurchaseSuccess -= OnPurchase;
            InAppPurchaseController.PurchaseFailed -= OnPurchase;
            InAppPurchaseController.PurchaseCanceled -= OnPurchase;
            InAppPurchaseController.PurchaseEmeregencyStop -= OnPurchaseEmeregencyStop;
        }

        /// <summary>
        /// Confirms the selected character and always closes the window, just as the confirm button
        /// does.
        /// </summary>
        public void Confirm()
        {
            OnConfirmButtonClick();
        }

        /// <summary>
        /// An id with no matching button is ignored. The carousel index comes from the button's
        /// parent GameObject, and the selection is applied only in the carousel's completion
        /// callback, so _currentSelectedChar is not updated within this call.
        /// </summary>
        private void OnSelectCharacteClick(EntityIDs entityIDs)
        {
            var selectedChar = _selectCharButtons.FirstOrDefault(x => x.CharacterId == entityIDs);
 
            if (selectedChar != null)
            {
                var gameObject = selectedChar.transform.parent.gameObject;
                _carousel.SetSelection(_carousel.IndexOf(gameObject),
                 () => SelectCharacter(selectedChar));
            }
        }

        /// <summary>
        /// An unpurchased character becomes IsLeoInfo for Leo and IsReadyToBuy otherwise, whatever
        /// its sleep state. A purchased character that is asleep becomes IsSleep. A purchased,
        /// awake character becomes IsActive only when it is the current character and the scene is
        /// not the hub; otherwise it becomes IsReadyToSelect. For example, in the hub, the current
        /// awake purchased character shows as IsReadyToSelect, with Confirm visible.
        /// </summary>
        private void SelectCharacter(CharacterHudInfo hudInfo)
        {
            _currentSelectedChar = hudInfo;
            UiState uiState;
            var isPurchased = InAppPurchaseController.IsPurchased(hudInfo.CharacterId);
            if (!isPurchased)
            {
                uiState = _currentSelectedChar.CharacterId == EntityIDs.Leo ? UiState.IsLeoInfo : UiState.IsReadyToBuy;
                UpdateUi(uiState);
                return;
            }
            
            if (_currentSelectedChar.CharacterId == CurrentCharacterController.CurrentCharacterId && LocationController.CurrentSceneId != HubSceneId)
            {
                uiState = _currentSelectedChar.CharacterEnergyData.IsSleep ? UiState.IsSleep : UiState.IsActive;
            }
            else
            {
                uiState = _currentSelectedChar.CharacterEnergyData.IsSleep ? UiState.IsSleep : UiState.IsReadyToSelect;
            }

            UpdateUi(uiState);
        }

        /// <summary>
        /// Each value maps to at most one visible action button and one central sprite in UpdateUi.
        /// </summary>
        private enum UiState
        {
            IsActive,
            IsSleep,
            IsReadyToSelect,
            IsReadyToBuy,
            IsLeoInfo
        }

        /// <summary>
        /// IsActive shows no button with the chosen sprite; IsReadyToSelect shows Confirm,
        /// IsReadyToBuy shows Buy and IsLeoInfo shows the info button, each with the buddy sprite;
        /// IsSleep shows the sleep button with the troubled sprite and turns the timer on. Each
        /// catch logs the state name and rethrows, so on failure the sprite is left unchanged.
        /// </summary>
        private void UpdateUi(UiState uiState)
        {
            if (this == null || gameObject == null) return;
            _isTimerActive = false;
            switch (uiState)
            {
                case UiState.IsActive:
                    try
                    {
                        _buyButton.gameObject.SetActive(false);
                        _confirmButton.gameObject.SetActive(false);
                        _sleepButton.gameObject.SetActive(false);
                        _leoInfoButton.gameObject.SetActive(false);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("[SelectCharacterWindow]: UiState.IsActive " + e);
                        throw;
                    }
                    _centralChar.sprite = _currentSelectedChar.ChoosenSprite;

                    break;
                case UiState.IsReadyToSelect:
                    try
                    {
                        _buyButton.gameObject.SetActive(false);
                        _confirmButton.gameObject.SetActive(true);
                        _sleepButton.gameObject.SetActive(false);
                        _leoInfoButton.gameObject.SetActive(false);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("[SelectCharacterWindow]: UiState.IsReadyToSelect " + e);
                        throw;
                    }
                    _centralChar.sprite = _currentSelectedChar.BuddySprite;
                    break;
                case UiState.IsReadyToBuy:
                    try
                    {
                        _buyButton.gameObject.SetActive(true);
                        _confirmButton.gameObject.SetActive(false);
                        _sleepButton.gameObject.SetActive(false);
                        _leoInfoButton.gameObject.SetActive(false);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("[SelectCharacterWindow]: UiState.IsReadyToBuy " + e);
                        throw;
                    }
                    _centralChar.sprite = _currentSelectedChar.BuddySprite;
                    
                    break;
                case UiState.IsSleep:
                     
                    try
                    {
                        _buyButton.gameObject.SetActive(false); 
                        _confirmButton.gameObject.SetActive(false);
                        _sleepButton.gameObject.SetActive(true);
                        _leoInfoButton.gameObject.SetActive(false);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("[SelectCharacterWindow]: UiState.IsSleep " + e);
                        throw;
                    }
                    _centralChar.sprite = _currentSelectedChar.TroubledSprite;
                    _isTimerActive = true;
                    break;

                case UiState.IsLeoInfo:
                    try
                    {
                        _buyButton.gameObject.SetActive(false);
                        _confirmButton.gameObject.SetActive(false);
                        _sleepButton.gameObject.SetActive(false);
                        _leoInfoButton.gameObject.SetActive(true);
                    }
                    catch (Exception e)
                    {
                        Debug.LogWarning("[SelectCharacterWindow]: UiState.IsLeoInfo " + e);
                        throw;
                    }
                    _centralChar.sprite = _currentSelectedChar.BuddySprite;
                    break;
            }
        }

        /// <summary>
        /// When the window stops being hidden, for example after an offer window closes, the state
        /// is recomputed so that purchases or energy changes made in the meantime are shown.
        /// </summary>
        protected override void OnHideAction(bool isHided)
        {
            if (!isHided && _currentSelectedChar != null)
            {
                SelectCharacter(_currentSelectedChar);
            }
        }

        protected override void OnBlockAction(bool isBlocked)
        {
        }

        public override void OnCustomAction(string action)
        {
        }

        /// <summary>
        /// Runs every frame while the sleep button is visible and the timer flag is set. Seconds
        /// equal EnergyToRecover times SecondsToRestoreEnergy, so 3 times 600 gives 1800, shown as
        /// "00:30:00". Days are not formatted, so 90000 seconds (1 day and 1 hour) shows as
        /// "01:00:00".
        /// </summary>
        private void LateUpdate()
        {
            if (_sleepButton.gameObject.activeSelf && _isTimerActive)
            {
                var seconds = _currentSelectedChar.CharacterEnergyData.EnergyToRecover * _currentSelectedChar.EnergyController.EnergyConfig.SecondsToRestoreEnergy;
                TimeSpan t = TimeSpan.FromSeconds(seconds);

                string answer = string.Format("{0:00}:{1:00}:{2:00}", 
                    t.Hours, 
                    t.Minutes, 
                    t.Seconds);
                _timer.text = answer;
            }
        }
    }
}
