/*
 * Opens a character's offer window when the player taps that character in the scene, until it is
 * purchased. Awake enables the character's interactive component at once if it is already bought;
 * otherwise it subscribes to simple taps. A later PurchaseSuccess for this entity removes the tap
 * handler and enables interaction. Taps open a window only while the scene element is enabled and
 * the HUD is the only open window, and each accepted tap sends an IAP show statistic.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.Stats;
using DRARITEC.UI;
using HedgehogTeam.EasyTouch;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.UI.Offer
{
    [RequireComponent(typeof(CharInteractiveController_Component))]
    [RequireComponent(typeof(BaseEntityController))]
    public class MainOfferOnTap : BaseOnSceneBlockerController
    {
        /// <summary>
        /// The entity id comes from the sibling BaseEntityController and selects both the purchase
        /// check and the offer window.
        /// </summary>
        private EntityIDs _entity;
        /// <summary>
        /// This stays false until SetSceneElementEnabled(true) is called, so earlier taps are
        /// ignored.
        /// </summary>
        private bool _isTapEnabled;

        /// <summary>
        /// Records whether the tap handler was added in Awake, so later removal only happens on
        /// that path.
        /// </summary>
        private bool _hasTapInteraction;

        private const WindowId HudWindowId = WindowId.GameHUD;

        private CharInteractiveController_Component _charInteractive;

        [Dependency]
        public InAppPurchaseController InAppPurchaseController { get; set; }

        [Dependency]
        public UiController UiController { get; set; }
        [Dependency]
        public IapStatsCollector IapStatsCollector { get; set; }

        public override void Awake()
        {
            base.Awake();

            _entity = GetComponent<BaseEntityController>().EntityId;

            _charInteractive = GetComponent<CharInteractiveController_Component>();

            // Subscribed before the purchase check, so OnDestroy can remove it whichever branch
            // ran.
            InAppPurchaseController.PurchaseSuccess += OnPurchaseSuccess;

            if (InAppPurchaseController.IsPurchased(_entity))
            {
                EnableInteraction();
            }
            else
            {
                _hasTapInteraction = true;
                EasyTouch.On_SimpleTap += OnSimpleTap;
            }
        }

        private void OnPurchaseSuccess(EntityIDs obj)
        {
            // Purchases of other entities are ignored, and this object stays subscribed for them.
            if (_entity == obj)
            {
                InAppPurchaseController.PurchaseSuccess -= OnPurchaseSuccess;
                if (_hasTapInteraction)
                {
                    EasyTouch.On_SimpleTap -= OnSimpleTap;
                }
                EnableInteraction();
            }
        }

        private void EnableInteraction()
        {
            if (_charInteractive == null)
            {
                return;
            }

            _charInteractive.enabled = true;
        }

        public override void SetSceneElementEnabled(bool isEnable)
        {
            _isTapEnabled = isEnable;
        }

        private void OnDestroy()
        {
            InAppPurchaseController.PurchaseSuccess -= OnPurchaseSuccess;
            if (_hasTapInteraction)
            {
                EasyTouch.On_SimpleTap -= OnSimpleTap;
            }
        }

        private void OnSimpleTap(Gesture gesture)
        {
            // The picked object is matched by GameObject name, not by reference. The tap also
            // requires the item to be unbought, taps enabled, and exactly one open window, which
            // must be the HUD.
            if (gesture.pickedObject != null &&
                gesture.pickedObject.name == gameObject.name &&
                !InAppPurchaseController.IsPurchased(_entity) &&
                _isTapEnabled &&
                UiController.OpenedWindows.Count == 1 &&
                UiController.LastUiInList.WindowId == HudWindowId)
            {
                // Only four entities have an offer window here. For any other id no window opens,
                // but the statistic below is still sent.
                switch (_entity)
                {
                    case EntityIDs.Redyara:
                        UiController.OpenWindow<MainOfferWindow>(WindowId.MainOfferJara, false);
                        break;

                    case EntityIDs.Cuba:
                        UiController.OpenWindow<MainOfferWindow>(WindowId.MainOfferCuba, false);
                        break;

                    case EntityIDs.Martik:
                        UiController.OpenWindow<MainOfferWindow>(WindowId.MainOfferMartik, false);
                        break;
                    case EntityIDs.Mila:
                        UiController.OpenWindow<MainOfferWindow>(WindowId.MainOfferMila, false);
                        break;
                }
                // Category, key and value are set on the collector first, then SendStatEvent is
                // called with None for those fields.
                IapStatsCollector.SetStatCategory(StatCategories.Show);
                IapStatsCollector.SetStatKey(IapStatsCollector.GetKeyByCharId(_entity));
                IapStatsCollector.SetStatVal(StatVals.character_hub);
                IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.None, StatKeys.None, StatVals.None);
            }
        }
    }
}
