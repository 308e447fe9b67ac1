/*
 * Connects the game's UI and stats to the IAPManager singleton. Init loads the InApps resource
 * into _inAppInfos, subscribes to IAPManager events, registers one product per entry and caches
 * the product list in _products. Purchase checks state, shows the loading circle, starts a
 * 60-second EmergencyStopSwitch coroutine, sends stats and launches the store purchase. The
 * IAPManager callbacks then stop that timer, hide the circle, clear _isPurchaseStarted, raise this
 * class's events and open result windows. Init must run before any lookup, because both arrays
 * stay null until then.
 */
using System.Collections;
using System.Linq;
using DarkTonic.MasterAudio;
using DRARITEC.EntitySystem;
using DRARITEC.Purchasing;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using DRARITEC.ElreVex.UI.Offer;
using DRARITEC.UI;
using UnityUi.Localization;
using DRARITEC.ElreVex.Stats;
using DRARITEC.ElreVex.UI.ChanceOffer;
using System;
using DRARITEC.ElreVex.PlayerPrefsKeys;

namespace DRARITEC.ElreVex.Purchasing
{
    public class InAppPurchaseController : SceneObject
    {
        /// <summary>
        /// Seconds passed to WaitForSeconds, which counts scaled game time.
        /// </summary>
        private const float EmergencyTime = 60;

        /// <summary>
        /// Raised whenever the emergency timer runs out, whether or not a purchase or restore was
        /// still pending.
        /// </summary>
        public event System.Action PurchaseEmeregencyStop;
        public event System.Action<EntityIDs> PurchaseSuccess;
        public event System.Action<EntityIDs> PurchaseFailed;
        public event System.Action<EntityIDs> PurchaseCanceled;
        /// <summary>
        /// Carries the value of _purchasedEntity at the moment the screen closes.
        /// </summary>
        public event System.Action<EntityIDs> PurchaseScreenClosed; 
        public event System.Action<bool> RestorePurchaseFinished;

        [UnityDI.Dependency]
        public DRARITEC.ElreVex.UI.UiController UiController { get; set; }
        [UnityDI.Dependency]
        public IapStatsCollector IapStatsCollector { get; set; }

        [UnityDI.Dependency]
        public ChanceOfferController ChanceOfferController { get; set; }

        public bool IsInited => IAPManager.Instance.Inited;

        public bool IsPurchaseInProgress => IAPManager.Instance.PurchaseInProgress;

        /// <summary>
        /// Serialized so it shows in the Inspector. Purchase sets it, and the success, cancel and
        /// failure callbacks clear it. Those callbacks ignore store events while it is false.
        /// </summary>
        [SerializeField]
        private bool _isPurchaseStarted;
        public bool IsPurchaseStarted => _isPurchaseStarted;

        /// <summary>
        /// Reset to None by Init and by a successful purchase, then set by ShowPurchaseScreen.
        /// OnPurchaseScreenClosed reports it.
        /// </summary>
        private EntityIDs _purchasedEntity;
        private DRARITEC.ElreVex.UI.Offer.PurchaseScreen _purchaseScreen;

        private InAppInfo[] _inAppInfos;
        private IProduct[] _products;
        private const string PurchaseFailedLocKey = "PURCHASE_FAILED";
        private const string NoInternetLocKey = "MESSAGE_NO_INTERNET";
        private const string RestoreInAppSuccessLocKey = "RESTORE_INAPP_SUCCESS";
        private const string RestoreInAppErrorLocKey = "RESTORE_INAPP_ERROR";
        private const string PurshaseInProgressLocKey = "PURCHASE_IN_PROGRESS";

        /// <summary>
        /// Passed unchanged to IAPManager.Instance.Init.
        /// </summary>
        private string appId = "YOUR_APP_ID";

        public override void Awake() {
            base.Awake();
            // Keeps this controller and its IAPManager subscriptions alive across scene loads.
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Matches on exact identifier equality and returns null when no entry matches.
        /// </summary>
        public InAppInfo GetInApp(IProduct product) {
            return _inAppInfos.FirstOrDefault(x => x.PurchaseIdendificator == product.Id);
        }

        public IProduct GetProduct(EntityIDs entityId, bool isDiscount) {
            // Needs both the entity and the discount flag to match, so one entity can have a
            // normal entry and a discounted entry.
            var prod = _inAppInfos.FirstOrDefault(x => x.PurchaseEntity == entityId && x.IsDiscount == isDiscount);
            if (prod == null) {
                Debug.LogErrorFormat("[InAppPurchaseController]: Cant get product with params: ID - {0} and isDiscount - {1} ", entityId, isDiscount);
                return null;
            }

            // Takes the first product whose Id contains the configured identifier as a substring,
            // not only an equal Id. It returns null if none does.
            return _products.FirstOrDefault(p => p.Id.Contains(prod.PurchaseIdendificator));
        }

        public void Purchase(EntityIDs entityId, bool isDiscount) {
            if (!IsInited) {
                Debug.LogError("[InAppPurchaseController]: Purchasing is not initied!");
                return;
            }

            // A store purchase is already running. An alert opens instead, with the no-internet
            // text when the device is unreachable or the ping fails, and the in-progress text
            // otherwise.
            if (IsPurchaseInProgress) {
                var alertWnd = UiController.OpenWindow<DRARITEC.ElreVex.UI.AlertWindow>(WindowId.AlertWindow, true, true);
                if (Application.internetReachability == NetworkReachability.NotReachable || !Ping()) {
                    alertWnd.SetLocalizationKey(NoInternetLocKey);
                }
                else {
                    alertWnd.SetLocalizationKey(PurshaseInProgressLocKey);
                }
                return;
            }

            var product = GetProduct(entityId, isDiscount);

            UiController.ShowLoadingCircle();
            // Started by its string name, because Unity can only stop a coroutine started by name
            // through StopCoroutine with that same name, and the callbacks do exactly that.
            StartCoroutine("EmergencyStopSwitch");

            // Set before StartPurchase so that a callback arriving during the launch already sees
            // the purchase as started.
            _isPurchaseStarted = true;

            // The category is set on the collector first, and the send that follows passes None
            // for its own category, key and value.
            IapStatsCollector.SetStatCategory(StatCategories.Buy_start);
            IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.None, StatKeys.None, StatVals.None);

            // The extra offer stat is sent only for discounted purchases while the chance offer is
            // on its first showing.
            if (ChanceOfferController.IsFirstTimeShow && isDiscount) {
                IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.Buy_start, StatKeys.offer_random, StatVals.first_show);
            }

            StartPurchase(product);
        }

        /// <summary>
        /// After the wait it always hides the circle and raises PurchaseEmeregencyStop. It opens an
        /// alert only if a purchase is still marked as started, so a restore that times out shows
        /// no alert.
        /// </summary>
        private IEnumerator EmergencyStopSwitch() {
            yield return new WaitForSeconds(EmergencyTime);
            UiController.HideLoadingCircle();
            if (IsPurchaseStarted) {
                var alertWnd = UiController.OpenWindow<DRARITEC.ElreVex.UI.AlertWindow>(WindowId.AlertWindow, true, true);
                if (Application.internetReachability == NetworkReachability.NotReachable || !Ping()) {
                    alertWnd.SetLocalizationKey(NoInternetLocKey);
                }
                else {
                    alertWnd.SetLocalizationKey(PurchaseFailedLocKey);
                }
            }
            if (null != PurchaseEmeregencyStop) PurchaseEmeregencyStop();
        }

        private void StartPurchase(IProduct product) {
            StartCoroutine(Purchaseing(product));
        }

        /// <summary>
        /// Loops without yielding until the ping reports done or the timeout passes, so it holds
        /// the calling frame for up to 0.2 seconds by default. It returns true as soon as isDone is
        /// set.
        /// </summary>
        private bool Ping(float timeout = 0.2f) {
            Ping ping = new Ping("8.8.8.8");

            float lastCheckTime = Time.realtimeSinceStartup;
            while (!ping.isDone) {
                if (Time.realtimeSinceStartup - lastCheckTime > timeout) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// There is no yield return in this body, so it runs to its end inside the StartCoroutine
        /// call. A null product only logs its Id as null and stops.
        /// </summary>
        private IEnumerator Purchaseing(IProduct product) {
            Debug.Log("[InAppPurchaseController]: Purchaseing: " + (product != null ? product.Id : null));

            if (null == product) yield break;
            if (IAPManager.Instance.Inited) {
                IAPManager.Instance.LaunchPurchase(product);
            } else {
                // If IAPManager is not initialised, only the circle is hidden; the emergency timer
                // is still running.
                UiController.HideLoadingCircle();
            }
        }

        /// <summary>
        /// Reads the cached _products, so Init must have run.
        /// </summary>
        public bool IsAnythingPurchased() {
            return _products.Any(x => x.IsPurchased);
        }

        /// <summary>
        /// Tig always counts as purchased, and Leo is read from the saved PurchaseLeo value, true
        /// only when it equals 1. Any other entity is purchased if any product for any of its
        /// entries, discounted or not, is purchased. Matching here uses exact Id equality, and a
        /// product that cannot be found is skipped.
        /// </summary>
        public bool IsPurchased(EntityIDs entityId) {
            if (entityId == EntityIDs.Tig)
                return true;
            if (entityId == EntityIDs.Leo) {
                return PlayerPrefsKeys.ZPlayerPrefs.GetInt(PlayerPrefKey.PurchaseLeo, 0, true) == 1;
            }

            var purchaseIds = _inAppInfos.Where(x => x.PurchaseEntity == entityId).ToList();
            var products = new System.Collections.Generic.List<IProduct>();
            foreach (var product in purchaseIds) {
                products.Add(_products.FirstOrDefault(x => x.Id == product.PurchaseIdendificator));
            }

            return products.Where(x => x != null).Any(x => x.IsPurchased);
        }

        public void RestorePurchases() {
            if (!IsInited) {
                Debug.LogError("[InAppPurchaseController]: Purchasing is not initied!");
                return;
            }

            // Returns silently while a restore is already running, with no alert.
            if (IAPManager.Instance.RestoreInProgress) return;

            UiController.ShowLoadingCircle();
            // The same timer as Purchase, but _isPurchaseStarted is not set, so a timeout here
            // hides the circle without an alert.
            StartCoroutine("EmergencyStopSwitch");

            Debug.Log("[InAppPurchaseController]: Purchases restoring " );
            IAPManager.Instance.RestorePurchases();
        }

        public void Init() {
            // Relies on the InApps resource. If it fails to load, _inAppInfos stays null and the
            // loop that builds the product infos cannot run.
            LoadInApp();

            Debug.Log("[InAppPurchaseController]: Init IAPManager");
            // The handlers are attached before IAPManager.Init so that no early callback is
            // missed. Only InitSucceeded removes itself, so calling Init again would attach every
            // other handler a second time.
            IAPManager.Instance.InitSucceeded += InitSucceeded;

            IAPManager.Instance.PurchaseSucceeded += OnPurchaseSucceeded;
            IAPManager.Instance.PurchaseCancelled += OnPurchaseCanceled;
            IAPManager.Instance.PurchaseFailed += OnPurchaseFailed;

            IAPManager.Instance.PromoPurchaseStarted += OnPromoPurchaseStarted;

            IAPManager.Instance.RestoreSucceeded += OnRestoreSucceeded;
            IAPManager.Instance.RestoreFailed += OnRestoreFailed;
            IAPManager.Instance.PurchaseRestored += OnPurchaseRestored;

            // One ProductInfo per InAppInfo, in the same order, carrying the identifier and the
            // product type.
            var productInfos = new ProductInfo[_inAppInfos.Length];

            for (int i = 0; i < _inAppInfos.Length; i++) {
                productInfos[i] = new ProductInfo(_inAppInfos[i].PurchaseIdendificator, _inAppInfos[i].ProductType);
            }

            _purchasedEntity = EntityIDs.None;
            IAPManager.Instance.Init(appId, productInfos);

            // The product list is read straight away and read again in InitSucceeded if
            // initialisation finishes later.
            UpdateProducts();

            Debug.Log("[InAppPurchaseController]: After init IAPManager");
        }

        private void LoadInApp() {
            // Loads an asset named InApps from a Resources folder.
            var inApp = Resources.Load<InApps>("InApps");
            if (inApp == null) {
                Debug.LogError("[InAppPurchaseController]: Can't get InApps resource file!");
                return;
            }
            _inAppInfos = inApp.InAppInfos.ToArray();
        }

        private void UpdateProducts() {
            _products = IAPManager.Instance.GetProducts().ToArray();
        }

        private void InitSucceeded() {
            Debug.Log("[InAppPurchaseController]: Init IAPManager Succeeded");
            IAPManager.Instance.InitSucceeded -= InitSucceeded;
            UpdateProducts();
        }

        private void OnPurchaseSucceeded(IProduct product) {
            Debug.Log("InAppPurchaseController]: Purchase succeeded: " + product);
            // The products are refreshed before the started check, so IsPurchased reflects the new
            // state even for purchases this controller did not start.
            UpdateProducts();

            if (!IsPurchaseStarted) return;
            StopCoroutine("EmergencyStopSwitch");
            UiController.HideLoadingCircle();
            _isPurchaseStarted = false;

            var purchaseInfo = GetInApp(product);
            // Reset here so that ShowPurchaseScreen alone decides the entity reported when the
            // screen closes.
            _purchasedEntity = EntityIDs.None;
            if (purchaseInfo == null) {
                Debug.LogErrorFormat("[InAppPurchaseController]: Can't get product with ID {0}", product.Id);
                return;
            }

            // PurchaseSuccess is raised before the stats are sent and before the purchase screen
            // opens.
            if (null != PurchaseSuccess) PurchaseSuccess(purchaseInfo.PurchaseEntity);

            IapStatsCollector.SetStatCategory(StatCategories.Buy_finish);
            IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.None, StatKeys.None, StatVals.None);

            IapStatsCollector.SetStatCategory(StatCategories.Buy_other);
            // The stat value is only Russian when the text language is exactly "Russian"; every
            // other language reports English.
            IapStatsCollector.SetStatVal(UnityUi.Localization.Localization.TextLanguage == "Russian" ? StatVals.Russian : StatVals.English);
            IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.None, StatKeys.None, StatVals.None);

            if (ChanceOfferController.IsFirstTimeShow && purchaseInfo.IsDiscount) {
                IapStatsCollector.SendStatEvent(StatGroups.Iap, StatCategories.Buy_finish, StatKeys.offer_random, StatVals.first_show);
            }
            ShowPurchaseScreen(purchaseInfo.PurchaseEntity, purchaseInfo.IsDiscount);
        }

        /// <summary>
        /// A discounted purchase records the entity but opens no screen, so PurchaseScreenClosed
        /// never fires for it. Only Cuba, Redyara, Mila and Martik have a screen; for any other
        /// entity _purchasedEntity is left unchanged and no handler is attached.
        /// </summary>
        private void ShowPurchaseScreen(EntityIDs entityId, bool isDiscount) {
            _purchaseScreen = null;
            if (isDiscount) {
                _purchasedEntity = entityId;
                return;
            }

            switch (entityId) {
                case EntityIDs.Cuba:
                    _purchasedEntity = EntityIDs.Cuba;
                    _purchaseScreen =
                        UiController.OpenWindow<DRARITEC.ElreVex.UI.Offer.PurchaseScreen>(WindowId.PurchaseScreenCuba, false,
                            true);
                    break;
                case EntityIDs.Redyara:
                    _purchasedEntity = EntityIDs.Redyara;
                    _purchaseScreen =
                        UiController.OpenWindow<DRARITEC.ElreVex.UI.Offer.PurchaseScreen>(WindowId.PurchaseScreenRedyara,
                            false, true);
                    break;
                case EntityIDs.Mila:
                    _purchasedEntity = EntityIDs.Mila;
                    _purchaseScreen =
                        UiController.OpenWindow<DRARITEC.ElreVex.UI.Offer.PurchaseScreen>(WindowId.PurchaseScreenMila, false,
                            true);
                    break;
                case EntityIDs.Martik:
                    _purchasedEntity = EntityIDs.Martik;
                    _purchaseScreen =
                        UiController.OpenWindow<DRARITEC.ElreVex.UI.Offer.PurchaseScreen>(WindowId.PurchaseScreenMartik, false,
                            true);
                    break;
            }

            if (_purchaseScreen != null) {
                // The handler removes itself when the screen closes, so each opened screen raises
                // PurchaseScreenClosed at most once.
                _purchaseScreen.Closed += OnPurchaseScreenClosed;
            }
        }

        private void OnPurchaseScreenClosed() {
            if (_purchaseScreen != null) {
                _purchaseScreen.Closed -= OnPurchaseScreenClosed;
            }

            if (null != PurchaseScreenClosed) PurchaseScreenClosed(_purchasedEntity);
        }

        private void OnPurchaseCanceled(IProduct product) {
            UpdateProducts();

            if (!IsPurchaseStarted) return;
            StopCoroutine("EmergencyStopSwitch");

            Debug.Log("[InAppPurchaseController]: Purchase cancelled. Product: " + product.Id);
            UiController.HideLoadingCircle();
            _isPurchaseStarted = false;

            // The cancel path shows the purchase-failed text and skips the reachability check.
            var purchaseInfo = GetInApp(product);

            if (null != PurchaseCanceled) PurchaseCanceled(purchaseInfo.PurchaseEntity);

            var alertWnd = UiController.OpenWindow<DRARITEC.ElreVex.UI.AlertWindow>(WindowId.AlertWindow, false, true);
            alertWnd.SetLocalizationKey(PurchaseFailedLocKey);
        }

        private void OnPurchaseFailed(IProduct product) {
            UpdateProducts();

            if (!IsPurchaseStarted) return;
            StopCoroutine("EmergencyStopSwitch");

            // If the entity is already owned, the failure is treated as a completed purchase. The
            // purchase screen opens and PurchaseFailed is still raised, but no alert is shown.
            var appController = _inAppInfos.FirstOrDefault(x => x.PurchaseIdendificator == product.Id);
            if (appController != null && IsPurchased(appController.PurchaseEntity)) {
                Debug.Log("[InAppPurchaseController]: Purchase failed. Product is already purchased! : " + product.Id);
                UiController.HideLoadingCircle();
                _isPurchaseStarted = false;
                ShowPurchaseScreen(appController.PurchaseEntity, appController.IsDiscount);
                var purchase = GetInApp(product);
                if (null != PurchaseFailed) PurchaseFailed(purchase.PurchaseEntity);
                return;
            }

            Debug.Log("[InAppPurchaseController]: Purchase failed. Product: " + product.Id);
            UiController.HideLoadingCircle();
            _isPurchaseStarted = false;

            var purchaseInfo = GetInApp(product);
            if (null != PurchaseFailed) PurchaseFailed(purchaseInfo.PurchaseEntity);
            var alertWnd = UiController.OpenWindow<DRARITEC.ElreVex.UI.AlertWindow>(WindowId.AlertWindow, true, true);
            // Because of the short-circuit, Ping is only called when reachability is not
            // NotReachable.
            if (Application.internetReachability == NetworkReachability.NotReachable || !Ping()) {
                alertWnd.SetLocalizationKey(NoInternetLocKey);
            }
            else {
                alertWnd.SetLocalizationKey(PurchaseFailedLocKey);
            }
        }

        private void OnPromoPurchaseStarted(IProduct product) {

        }

        /// <summary>
        /// A restore result is handled without checking _isPurchaseStarted. The timer is stopped, a
        /// result alert opens and RestorePurchaseFinished is raised with true.
        /// </summary>
        private void OnRestoreSucceeded() {
            Debug.Log("[InAppPurchaseController]: Restore finished successfully");
            UpdateProducts();

            StopCoroutine("EmergencyStopSwitch");
            UiController.HideLoadingCircle();
            var alertWnd = UiController.OpenWindow<DRARITEC.ElreVex.UI.AlertWindow>(WindowId.AlertWindow, false, true);
            alertWnd.SetLocalizationKey(RestoreInAppSuccessLocKey);
            if (null != RestorePurchaseFinished) RestorePurchaseFinished(true);
        }

        private void OnRestoreFailed() {
            Debug.Log("[InAppPurchaseController]: Restore failed");
            UpdateProducts();

            StopCoroutine("EmergencyStopSwitch");
            UiController.HideLoadingCircle();
            var alertWnd = UiController.OpenWindow<DRARITEC.ElreVex.UI.AlertWindow>(WindowId.AlertWindow, false, true);
            // As in the purchase-failed path, the no-internet text takes priority over the
            // restore-error text.
            if (Application.internetReachability == NetworkReachability.NotReachable || !Ping()) {
                alertWnd.SetLocalizationKey(NoInternetLocKey);
            }
            else {
                alertWnd.SetLocalizationKey(RestoreInAppErrorLocKey);
            }
            if (null != RestorePurchaseFinished) RestorePurchaseFinished(false);
        }

        /// <summary>
        /// Runs once per restored product. It hides the circle and raises PurchaseSuccess for the
        /// matching entity without opening a purchase screen, and the lookup runs only when
        /// something is subscribed.
        /// </summary>
        private void OnPurchaseRestored(IProduct product) {
            Debug.Log("[InAppPurchaseController]: Purchase restored: " + product);
            UpdateProducts();
            StopCoroutine("EmergencyStopSwitch");
            UiController.HideLoadingCircle();

            if (null != PurchaseSuccess) {
                var purchaseInfo = _inAppInfos.FirstOrDefault(x => x.PurchaseIdendificator == product.Id);

                if (purchaseInfo == null) {
                    Debug.LogErrorFormat("[InAppPurchaseController]: Can't get product with ID {0}", product.Id);
                    return;
                }
                PurchaseSuccess(purchaseInfo.PurchaseEntity);
            }
        }
    }
}
