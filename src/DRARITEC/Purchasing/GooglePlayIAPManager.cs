/*
 * Implements the native IAP manager on top of the Google Play billing bridge. Init wires storage,
 * the billing flow subscriber and BillingManager together and requests product details. The
 * listener learns the result of initialization only when that asynchronous request succeeds or
 * fails. Purchase updates from the store go through the subscriber into the shared storage, each
 * purchase is launched through its own PurchaseFlowDelegate, and consumables are consumed in
 * FinishPurchase. The other members need Init to have run first, because the fields stay null
 * until then.
 */
namespace DRARITEC.Purchasing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    /// <summary>
    /// Not thread-safe.
    /// </summary>
    internal class GooglePlayIAPManager : INativeIAPManager
    {
        private BillingManager _billingManager;
        private BillingFlowSubscriber _billingFlowSubscriber;
        private ProductsConsumer _productConsumer;

        private GooglePlayPurchaseStorage _purchaseStorage;
        private IInitializationListener _initializationListener;
        private IPurchaseListener _purchaseListener;

        public void Init(ITimeProvider timeProvider,
            IInitializationListener initializationListener,
            IPurchaseListener purchaseListener,
            IEnumerable<ProductInfo> productInfos)
        {
            // Both listeners are checked before any state is built, so a failed check leaves the
            // manager unchanged.
            if (purchaseListener == null)
            {
                throw new ApplicationException("[IAP] Purchase listener can't be null!");
            }

            if (initializationListener == null)
            {
                throw new ApplicationException("[IAP] Initialization listener can't be null!");
            }

            _purchaseStorage = new GooglePlayPurchaseStorage(productInfos, timeProvider);
            _billingFlowSubscriber = new BillingFlowSubscriber();
            // Because the handler is attached before the BillingManager exists, purchase updates
            // sent as soon as the native client is created already reach storage.
            _billingFlowSubscriber.PurchasesUpdated += OnPurchasesUpdated;

            _billingManager = new BillingManager(_billingFlowSubscriber);
            _productConsumer = new ProductsConsumer(_billingManager, _billingFlowSubscriber, _purchaseStorage);

            _initializationListener = initializationListener;
            _purchaseListener = purchaseListener;

            var productDetailedInfoProvider = new ProductDetailedInfoProvider(_billingManager, _billingFlowSubscriber);
            productDetailedInfoProvider.QueryProductDetails(productInfos.ToArray(), OnProductDetailsReceived,
                OnProductDetailsRequestFailed);
        }

        private void OnPurchasesUpdated(IEnumerable<Purchase> purchases)
        {
            _purchaseStorage.OnPurchasesUpdated(purchases);
            Debug.Log($"Purchase status updated: {_purchaseStorage}");
        }

        public void OnProductDetailsRequestFailed()
        {
            Debug.LogWarning("[IAP] failed to receive product details");

            // A failure destroys the native billing manager before the listener is told; a new
            // Init is needed to build a fresh one.
            Deinit();
            _initializationListener.InitFailed();
        }

        public void OnProductDetailsReceived(IEnumerable<SkuDetails> skuDetails)
        {
            _purchaseStorage.OnProductDetailsUpdated(skuDetails);

            _initializationListener.InitSucceeded();
        }

        public IEnumerable<IProduct> GetProducts()
        {
            return _purchaseStorage.GetProducts().Cast<IProduct>();
        }

        public void LaunchPurchase(IProduct product)
        {
            // A new flow delegate is made for each purchase, and the three callbacks pass the
            // outcome to the purchase listener given to Init.
            var purchasePurchaseFlowDelegate = new PurchaseFlowDelegate(_billingManager, _billingFlowSubscriber);

            purchasePurchaseFlowDelegate.LaunchPurchase(product,
                purchasedProduct => { _purchaseListener.PurchaseSucceeded(purchasedProduct); },
                failedProduct => { _purchaseListener.PurchaseFailed(failedProduct); },
                canceledProduct => { _purchaseListener.PurchaseCancelled(canceledProduct); });
        }

        public void RestorePurchases(IRestoreListener listener)
        {
            // Restoring is not supported here, so the listener is told at once that it failed.
            listener.RestoreFailed();
        }

        public IEnumerable<IProduct> GetStartedPromoPurchases()
        {
            return new IProduct[0];
        }

        public void ContinuePromoPurchase(IProduct product)
        {
        }

        public void CancelPromoPurchase(IProduct product)
        {
        }

        /// <summary>
        /// Non-consumable products need no action and are left as they are.
        /// </summary>
        public void FinishPurchase(IProduct product)
        {
            if (product.ProductType == ProductType.Consumable)
            {
                _productConsumer.Consume(product);
            }
        }

        private void Deinit()
        {
            _billingManager.Destroy();
        }
    }
}
