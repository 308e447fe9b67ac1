/*
 * Singleton MonoBehaviour that fronts purchasing. Callers subscribe to its events, call Init, then
 * launch purchases or restores. It forwards each request to a native manager and gets the results
 * back through the three listener interfaces it implements. PurchaseInProgress and
 * RestoreInProgress block overlapping requests, and the matching callbacks clear them before
 * raising the public events. Initialization that fails is retried every two seconds with a freshly
 * built native manager. Successful and restored purchases are finished on the native side before
 * handlers run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    /// <summary>
    /// Singleton that facilitates all IAP related actions.
    /// </summary>
    public class IAPManager : MonoBehaviour, IIAPManager, IInitializationListener, IPurchaseListener, IRestoreListener
    {
        /// <summary>
        /// Set by Instance on first access. Unity's equality also reports it as null after the
        /// object is destroyed, which triggers re-creation.
        /// </summary>
        private static IAPManager _instance;
        /// <summary>
        /// Assigned only in PerformInitialization, so the forwarding methods below need Init to
        /// have run first.
        /// </summary>
        private INativeIAPManager _nativeIapManager;
        private ITimeProvider _timeProvider;
        private string _validationAppId;
        /// <summary>
        /// Kept so that a retry after a failed initialization sends the same product list again.
        /// </summary>
        private ProductInfo[] _productInfos;

        public event Action InitSucceeded;

        public event Action<IProduct> PurchaseCancelled;

        public event Action<IProduct> PurchaseFailed;

        public event Action<IProduct> PurchaseSucceeded;

        public event Action<IProduct> PromoPurchaseStarted;

        public event Action<IProduct> PurchaseRestored;

        public event Action RestoreSucceeded;

        public event Action RestoreFailed;

        /// <summary>
        /// Set only by the InitSucceeded callback, so it stays false between Init and the native
        /// layer's reply.
        /// </summary>
        public bool Inited { get; private set; }

        public bool PurchaseInProgress { get; private set; }

        public bool RestoreInProgress { get; private set; }

        /// <summary>
        /// Gets the singleton of the class.
        /// </summary>
        public static IIAPManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("IAPManager");
                    _instance = go.AddComponent<IAPManager>();
                }
                return _instance;
            }
        }

        public static bool IsInstanceAlive()
        {
            return _instance != null;
        }

        public void Awake()
        {
            // Keeps the manager alive across scene loads, so its state and event subscriptions
            // persist.
            DontDestroyOnLoad(this);
        }

        public void Init(string validationAppId, params ProductInfo[] productInfos)
        {
            Init(validationAppId, new DefaultTimeProvider(), productInfos);
        }

        public void Init(string validationAppId, ITimeProvider timeProvider, params ProductInfo[] productInfos)
        {
            // All three checks run before any field is stored, so a throwing Init leaves earlier
            // settings untouched.
            if (PurchaseSucceeded == null)
            {
                throw new IAPException("PurchaseSucceeded event can not be null");
            }

            if (PurchaseCancelled == null)
            {
                throw new IAPException("PurchaseCancelled event can not be null");
            }

            if (PurchaseFailed == null)
            {
                throw new IAPException("PurchaseFailed event can not be null");
            }

            _validationAppId = validationAppId;
            _timeProvider = timeProvider;
            _productInfos = productInfos;

            PerformInitialization();
        }

        private void PerformInitialization()
        {
            // Every call, including each retry, builds a new native manager and decorator and
            // replaces the previous one.
            INativeIAPManager googlePlayIAPManager = new GooglePlayIAPManager();
            _nativeIapManager = new IAPManagerDecorator(_validationAppId, googlePlayIAPManager);
            // This object serves as both the initialization listener and the purchase listener.
            _nativeIapManager.Init(_timeProvider, this, this, _productInfos);
        }

        /// <summary>
        /// Initiates a purchasing flow by showing a platform interface.
        /// </summary>
        /// <param name="product">Represents an item that user wants to purchase.</param>
        public void LaunchPurchase(IProduct product)
        {
            Debug.Log("[IAP] Starting purchase product " + product);

            if (!Inited)
            {
                throw new IAPException("IAP is not initialized");
            }

            // Only one purchase may be in flight at a time. The flag is cleared by the cancelled,
            // failed or succeeded callback.
            if (PurchaseInProgress)
            {
                throw new IAPException("Purchase already in progress");
            }

            if (!product.CanBePurchased)
            {
                throw new IAPException("Product can't be purchased");
            }

            // Set before the native call, so a second LaunchPurchase made while the platform flow
            // is open throws.
            PurchaseInProgress = true;
            Debug.Log("[IAP] Initiating purchase for " + product.Id + "...");
            _nativeIapManager.LaunchPurchase(product);
        }

        /// <summary>
        /// Triggers events for products purchased before.
        /// </summary>
        public void RestorePurchases()
        {
            if (!Inited)
            {
                throw new IAPException("IAP is not initialized");
            }

            if (RestoreInProgress)
            {
                throw new IAPException("Restore already in progress");
            }

            // The restore handlers are required only here and not in Init, so games that never
            // restore need not attach them.
            if (PurchaseRestored == null)
            {
                throw new IAPException("PurchaseRestored event can not be null");
            }

            if (RestoreSucceeded == null)
            {
                throw new IAPException("RestoreSucceeded event can not be null");
            }

            if (RestoreFailed == null)
            {
                throw new IAPException("RestoreFailed event can not be null");
            }

            Debug.Log("[IAP] Restoring purchases...");
            // Cleared only by RestoreSucceeded or RestoreFailed. Per-product PurchaseRestored
            // callbacks leave it set.
            RestoreInProgress = true;
            _nativeIapManager.RestorePurchases(this);
        }

        /// <summary>
        /// Returns the products user can purchase.
        /// </summary>
        /// <returns>List of products. Can be null.</returns>
        public IEnumerable<IProduct> GetProducts()
        {
            return _nativeIapManager.GetProducts();
        }

        public IEnumerable<IProduct> GetStartedPromoPurchases()
        {
            return _nativeIapManager.GetStartedPromoPurchases();
        }

        public void ContinuePromoPurchase(IProduct product)
        {
            // Unlike LaunchPurchase, this path checks neither Inited nor CanBePurchased. It only
            // guards against overlapping purchases.
            if (PurchaseInProgress)
            {
                throw new IAPException("Purchase already in progress");
            }

            PurchaseInProgress = true;

            _nativeIapManager.ContinuePromoPurchase(product);
        }

        public void CancelPromoPurchase(IProduct product)
        {
            _nativeIapManager.CancelPromoPurchase(product);
        }

        /// <summary>
        /// Explicit implementations keep these native callbacks apart from the public events that
        /// share their names.
        /// </summary>
        void IInitializationListener.InitSucceeded()
        {
            Inited = true;
            // Copied to a local first, so the handler cannot turn null between the check and the
            // call.
            var handler = InitSucceeded;
            if (handler != null)
            {
                handler();
            }
        }

        void IInitializationListener.InitFailed()
        {
            // There is no retry limit, so an initialization that keeps failing is retried every
            // two seconds.
            StartCoroutine(WaitForASecondsAndReinit());
        }

        private IEnumerator WaitForASecondsAndReinit()
        {
            yield return new WaitForSeconds(2);
            PerformInitialization();
        }

        void IPurchaseListener.PurchaseCancelled(IProduct product)
        {
            // The flag is cleared before the event is raised or the exception thrown. A handler
            // may then start a new purchase, and a missing handler does not leave the flag stuck.
            PurchaseInProgress = false;
            if (PurchaseCancelled != null)
            {
                PurchaseCancelled(product);
            }
            else
            {
                throw new IAPException("PurchaseCancelled event can not be null");
            }
        }

        void IPurchaseListener.PurchaseFailed(IProduct product)
        {
            PurchaseInProgress = false;
            if (PurchaseFailed != null)
            {
                PurchaseFailed(product);
            }
            else
            {
                throw new IAPException("PurchaseFailed event can not be null");
            }
        }

        void IPurchaseListener.PurchaseSucceeded(IProduct product)
        {
            PurchaseInProgress = false;
            // The purchase is finished natively before the game's handler sees it, even when that
            // handler is missing and the method throws.
            _nativeIapManager.FinishPurchase(product);
            if (PurchaseSucceeded != null)
            {
                PurchaseSucceeded(product);
            }
            else
            {
                throw new IAPException("PurchaseSucceeded event can not be null");
            }
        }

        void IPurchaseListener.PromoPurchaseStarted(IProduct product)
        {
            // This handler is not required by Init, so a promo purchase arriving without one
            // throws here.
            if (PromoPurchaseStarted != null)
            {
                PromoPurchaseStarted(product);
            }
            else
            {
                throw new IAPException("PromoPurchaseStarted event can not be null");
            }
        }

        void IRestoreListener.PurchaseRestored(IProduct product)
        {
            // Each restored product is finished natively before its handler runs.
            _nativeIapManager.FinishPurchase(product);

            if (PurchaseRestored != null)
            {
                PurchaseRestored(product);
            }
            else
            {
                throw new IAPException("PurchaseRestored event can not be null");
            }
        }

        void IRestoreListener.RestoreSucceeded()
        {
            RestoreInProgress = false;
            if (RestoreSucceeded != null)
            {
                RestoreSucceeded();
            }
            else
            {
                throw new IAPException("RestoreSucceeded event can not be null");
            }
        }

        void IRestoreListener.RestoreFailed()
        {
            RestoreInProgress = false;
            if (RestoreFailed != null)
            {
                RestoreFailed();
            }
            else
            {
                throw new IAPException("RestoreFailed event can not be null");
            }
        }
    }
}
