/*
 * Popup that offers a randomly chosen character for purchase and plays animations around the
 * result. Opening adds the buy and OK button listeners, picks the character and its icon, and
 * fills the price text. Closing removes those listeners and the purchase and age handlers. A buy
 * click waits for PurchaseSuccess, and on iPhone it first goes through a parent confirmation
 * window. A matching purchase fires the Start trigger, OK fires End, and the animator's end report
 * closes the window.
 */
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.AnimationEvents;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.Stats;
using DRARITEC.Purchasing;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;

namespace DRARITEC.ElreVex.UI.ChanceOffer {
    public class ChanceOfferWindow : ClosableBaseWindow, IAnimatorReportReceiver {
        const string WinnerAnimationTrigger = "Start";
        const string EndAnimationTrigger = "End";
        const string PriceLocKey = "BUY_FOR_SPECIAL";
        /// <summary>
        /// Localization key used as the price text when no localized store price is available.
        /// </summary>
        const string Price = "SELECT_LOCKED_CHAR";
        
        [SerializeField]
        private Animator _animator;
       
        [SerializeField]
        private Button _buyButton;
       
        [SerializeField]
        private Button _okButton;
        
        [SerializeField]
        private Text _price;

        [SerializeField]
        private Image _winnerIcon;

        [SerializeField]
        private Sprite _martikIcon;

        [SerializeField]
        private Sprite _milaIcon;

        [SerializeField]
        private Sprite _jaraIcon;

        [SerializeField]
        private Sprite _kubaIcon;

        [Dependency]
        public InAppPurchaseController InAppPurchaseController { get; set; }

        [Dependency]
        public IapStatsCollector IapStatsCollector { get; set; }

        private ParentScreenWindow _parentScreen;

        private EntityIDs _character;

        /// <summary>
        /// Fills the price for the current _character's product if one is found, and sends the show
        /// stat for this offer.
        /// </summary>
        void Start() {
            var product = InAppPurchaseController.GetProduct(_character, true);

            if (product != null) {
                _price.text = Localization.Get(PriceLocKey).Replace("{0}", product.LocalizedPrice);
            }
            
            IapStatsCollector.SetStatCategory(StatCategories.Show);
            IapStatsCollector.SetStatKey(StatKeys.offer_random);
            IapStatsCollector.SetStatVal(StatVals.main_screen_button);
            IapStatsCollector.SendStatEvent(StatGroups.Iap,StatCategories.Show, StatKeys.offer_random,StatVals.main_screen_button);
        }
  
        public override void OnBackButtonAction() {
            Close();
        }

        protected override void OnOpenAction() {
            base.OnOpenAction();
            
            _buyButton.onClick.AddListener(BuyButtonClick);
            _okButton.onClick.AddListener(OkButtonClick);

            // Random.Range with int bounds excludes the upper bound, so each of the four cases has
            // an equal chance.
            switch (UnityEngine.Random.Range(0, 4)){
                case 0 :
                    _character = EntityIDs.Martik;
                    _winnerIcon.sprite = _martikIcon;
                    break;
                case 1 :
                    _character = EntityIDs.Cuba;
                    _winnerIcon.sprite = _kubaIcon;
                    break;
                case 2 :
                    _character = EntityIDs.Mila;
                    _winnerIcon.sprite = _milaIcon;
                    break;
                case 3 :
                    _character = EntityIDs.Redyara;
                    _winnerIcon.sprite = _jaraIcon;
                    break;
            }
            
            var product = InAppPurchaseController.GetProduct(_character, true);

            // The property pattern checks that the product and its price are non-null; an empty
            // price also falls back to the generic text.
            if (product is {LocalizedPrice: { }} && !string.IsNullOrEmpty(product.LocalizedPrice)) {
                _price.text = Localization.Get(PriceLocKey).Replace("{0}", product.LocalizedPrice);
            }
            else {
               _price.text = Localization.Get(Price);
            }
        }

        private void OkButtonClick() {
            _animator.SetTrigger(EndAnimationTrigger);
        }

        protected override void OnCloseAction() {
            base.OnCloseAction();
            // Removing all listeners lets the next open add them again without doubled clicks.
            _buyButton.onClick.RemoveAllListeners();
            _okButton.onClick.RemoveAllListeners();
            
            if (_parentScreen != null) {
                _parentScreen.AgeConfirmed -= OnAgeConfirmed;
            }
            
            InAppPurchaseController.PurchaseSuccess -= OnPurchaseSuccess;
        }

        private void BuyButtonClick() {
            // Subscribed before buying so a success from either path is caught. OnCloseAction
            // unsubscribes it if the window closes first.
            InAppPurchaseController.PurchaseSuccess += OnPurchaseSuccess;

            // On iPhone the purchase waits for the parent screen's age confirmation instead of
            // starting here.
            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                _parentScreen =
                    BaseUIController.OpenWindow<ParentScreenWindow>(WindowId.ParentScreen, false, true);
                _parentScreen.AgeConfirmed += OnAgeConfirmed;
                return;
            }

            InAppPurchaseController.Purchase(_character, true);
        }

        private void OnAgeConfirmed(bool isConfirmed) {
            if (_parentScreen != null) {
                // Unsubscribes on any answer; a declined confirmation ends the flow without a
                // purchase, and PurchaseSuccess stays subscribed until close.
                _parentScreen.AgeConfirmed -= OnAgeConfirmed;
            }
            if (isConfirmed) {
                InAppPurchaseController.Purchase(_character, true);
            }
        }
        
        private void OnPurchaseSuccess(EntityIDs obj)
        {
            // Unsubscribes on the first success of any product; only a purchase of the offered
            // character plays the Start animation.
            InAppPurchaseController.PurchaseSuccess -= OnPurchaseSuccess;

            if (obj == _character) {
                _animator.SetTrigger(WinnerAnimationTrigger);
            }
        }

        /// <summary>
        /// Hide, block and custom actions have no effect on this window.
        /// </summary>
        protected override void OnHideAction(bool isHided) {
        }

        protected override void OnBlockAction(bool isBlocked) {
        }

        public override void OnCustomAction(string action) {
        }
        
        public void Report(AnimatorStateReportParams reportParams) {
            // The report is compared after lowercasing, so both "End" and "end" close the window.
            if (reportParams.Message.ToLower() == "end") {
                Close();
            }
       }
    }
}
