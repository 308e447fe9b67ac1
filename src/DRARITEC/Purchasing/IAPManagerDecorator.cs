/*
 * Wraps a native in-app purchase manager so that purchases reported by the store are checked by a
 * remote validator before the caller's listener hears of success, and keeps ownership of
 * non-consumables in PlayerPrefs. Init registers the decorator itself as the inner manager's
 * listener, builds one CachedProduct per ProductInfo, then marks products from the saved list as
 * purchased. Store callbacks come back here, are mapped from native product to cached product by
 * id, and are forwarded. Restores track pending validations in a list, and the final restore
 * result is passed on only once that list is empty and the store has reported its outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    internal class IAPManagerDecorator : INativeIAPManager, IPurchaseListener, IRestoreListener, IInitializationListener
    {
        /// <summary>
        /// Tracks the store's side of a restore: RestorePurchases refuses to start while
        /// InProgress, and TryToNotifyRestoreFinished reports only in Succeeded or Failed.
        /// </summary>
        private enum RestoreState
        {
            NotStarted,
            InProgress,
            Succeeded,
            Failed,
        }

        /// <summary>
        /// PlayerPrefs key under which owned non-consumable ids are saved as one string such as
        /// "noads;vip;".
        /// </summary>
        private const string Key = "InAppPurchases";
        /// <summary>
        /// Restored native products whose server validation has not answered yet; while it is
        /// non-empty the restore result is held back and a new restore is refused.
        /// </summary>
        private readonly List<IProduct> _purchasesToValidate = new List<IProduct>();
        private readonly PurchaseValidator _validator;
        private readonly INativeIAPManager _iapManager;

        private IPurchaseListener _purchaseListener;
        private IRestoreListener _restoreListener;
        private IInitializationListener _initListener;
        private RestoreState _restoreState;
        /// <summary>
        /// One entry per ProductInfo given to Init, in the same order; null until Init runs, so id
        /// lookups before Init throw.
        /// </summary>
        private CachedProduct[] _products;

        public IAPManagerDecorator(string validationAppId, INativeIAPManager manager)
        {
            _validator = new PurchaseValidator(validationAppId);
            _iapManager = manager;
        }

        #region INativeIAPManager interface implementation

        void INativeIAPManager.Init(ITimeProvider timeProvider, IInitializationListener initListener,
            IPurchaseListener purchaseListener, IEnumerable<ProductInfo> productInfos)
        {
            _purchaseListener = purchaseListener;
            _initListener = initListener;

            // Passing this as both listeners routes every store event back through the decorator,
            // which swaps native products for cached ones before forwarding.
            _iapManager.Init(timeProvider, this, this, productInfos);
            CreateProducts(productInfos.ToArray());

            // Saved ownership is applied only after the products exist; saved ids missing from the
            // catalogue are logged and skipped.
            LoadPurchases();
        }

        IEnumerable<IProduct> INativeIAPManager.GetProducts()
        {
            return _products;
        }

        void INativeIAPManager.LaunchPurchase(IProduct product)
        {
            // The purchase starts only if the validation server answers the ping; otherwise the
            // caller gets PurchaseFailed for the same product and the store is never contacted.
            _validator.Ping(ping =>
            {
                if (!ping)
                {
                    if (_purchaseListener != null) _purchaseListener.PurchaseFailed(product);
                    return;
                }

                // The cast requires a product obtained from this decorator; any other IProduct
                // throws InvalidCastException.
                var cachedProduct = (CachedProduct) product;
                _iapManager.LaunchPurchase(cachedProduct.NativeProduct);
            });
        }

        void INativeIAPManager.RestorePurchases(IRestoreListener listener)
        {
            // Refused while the store is still restoring or while earlier restored purchases await
            // validation, e.g. after RestoreSucceeded with one validation still pending.
            if (_restoreState == RestoreState.InProgress || _purchasesToValidate.Any())
            {
                throw new IAPException("Restore already started");
            }

            _restoreState = RestoreState.InProgress;
            _restoreListener = listener;
            _iapManager.RestorePurchases(this);
        }

        IEnumerable<IProduct> INativeIAPManager.GetStartedPromoPurchases()
        {
            // Maps each native promo product to the cached product with the same id; an id absent
            // from the catalogue becomes a null entry.
            return _iapManager.GetStartedPromoPurchases().Select(p => p.Id).Select(id => GetProductById(id)).Cast<IProduct>();
        }

        void INativeIAPManager.ContinuePromoPurchase(IProduct product)
        {
            var cachedProduct = (CachedProduct) product;
            _iapManager.ContinuePromoPurchase(cachedProduct.NativeProduct);
        }

        void INativeIAPManager.CancelPromoPurchase(IProduct product)
        {
            var cachedProduct = (CachedProduct)product;
            _iapManager.CancelPromoPurchase(cachedProduct.NativeProduct);
        }

        void INativeIAPManager.FinishPurchase(IProduct product)
        {
            var cachedProduct = (CachedProduct)product;
            _iapManager.FinishPurchase(cachedProduct.NativeProduct);

            // Only consumables have their flag cleared here, and SavePurchases never writes
            // consumables, so only other types stay owned across sessions.
            if (cachedProduct.ProductType == ProductType.Consumable) cachedProduct.IsPurchased = false;
        }
        #endregion

        #region IInitializationListener interface implementation

        void IInitializationListener.InitSucceeded()
        {
            // Links each store product to its cached counterpart by id, and sends for validation
            // those the store marks purchased but the saved list does not; unknown ids are logged
            // and skipped.
            foreach (var nativeProduct in _iapManager.GetProducts())
            {
                var product = GetProductById(nativeProduct.Id);
                if (product == null)
                {
                    Debug.LogWarning("[IAP] Product not found: " + nativeProduct.Id);
                    continue;
                }

                product.NativeProduct = nativeProduct;

                if (product.IsPurchased == false && nativeProduct.IsPurchased)
                {
                    ValidatePurchase(nativeProduct);
                }
            }

            // Saves before the validations started above answer; each successful one saves again
            // later.
            SavePurchases();

            // The init listener is told of success without waiting for those validations.
            _initListener.InitSucceeded();
        }

        void IInitializationListener.InitFailed()
        {
            _initListener.InitFailed();
        }

        #endregion

        #region IPurchaseListener interface implementation

        void IPurchaseListener.PurchaseCancelled(IProduct product)
        {
            // Forwards the cached product with the same id; if the id is not in the catalogue the
            // listener receives null.
            _purchaseListener.PurchaseCancelled(GetProductById(product.Id));
        }

        void IPurchaseListener.PurchaseFailed(IProduct product)
        {
            _purchaseListener.PurchaseFailed(GetProductById(product.Id));
        }

        /// <summary>
        /// Success reaches the caller only through ValidatePurchase once the server confirms it; a
        /// rejection is reported as PurchaseFailed.
        /// </summary>
        void IPurchaseListener.PurchaseSucceeded(IProduct nativeProduct)
        {
            ValidatePurchase(nativeProduct);
        }
        
        void IPurchaseListener.PromoPurchaseStarted(IProduct product)
        {
            _purchaseListener.PromoPurchaseStarted(GetProductById(product.Id));
        }
        #endregion

        #region IRestoreListener interface implementation

        void IRestoreListener.PurchaseRestored(IProduct nativeProduct)
        {
            Debug.Log("Decorator: purchase restored: " + nativeProduct);
            // Only products the store marks purchased are validated; the rest are ignored and do
            // not delay the finish notice.
            if (nativeProduct.IsPurchased != true)
                return;

            _purchasesToValidate.Add(nativeProduct);

            // On success the product is flagged, saved and reported; on failure nothing is
            // reported for it, and in both cases the entry is removed before the finish check so
            // the last answer can release the result.
            _validator.ValidatePurchase(nativeProduct, success =>
            {
                _purchasesToValidate.Remove(nativeProduct);

                if (success)
                {
                    var product = GetProductById(nativeProduct.Id);
                    product.IsPurchased = true;

                    SavePurchases();

                    _restoreListener.PurchaseRestored(product);
                }

                TryToNotifyRestoreFinished();
            });
        }

        void IRestoreListener.RestoreSucceeded()
        {
            // If validations are still pending, the notice waits until the last validation
            // callback calls TryToNotifyRestoreFinished.
            _restoreState = RestoreState.Succeeded;
            TryToNotifyRestoreFinished();
        }

        void IRestoreListener.RestoreFailed()
        {
            _restoreState = RestoreState.Failed;
            TryToNotifyRestoreFinished();
        }

        #endregion

        /// <summary>
        /// Called both by the store's final restore callback and by each validation callback, so
        /// whichever comes last sends the result; in NotStarted or InProgress nothing is sent.
        /// </summary>
        private void TryToNotifyRestoreFinished()
        {
            if (_purchasesToValidate.Any())
                return;

            if (_restoreState == RestoreState.Succeeded)
                _restoreListener.RestoreSucceeded();

            else if (_restoreState == RestoreState.Failed)
                _restoreListener.RestoreFailed();
        }

        private void CreateProducts(ProductInfo[] productInfos)
        {
            _products = new CachedProduct[productInfos.Length];

            for (int i = 0; i < productInfos.Length; i++)
            {
                _products[i] = new CachedProduct(productInfos[i].Id, productInfos[i].ProductType);
            }
        }

        /// <summary>
        /// The cached product is looked up inside the callback, and success both flags it and
        /// saves, while failure only notifies the listener.
        /// </summary>
        private void ValidatePurchase(IProduct nativeProduct)
        {
            _validator.ValidatePurchase(nativeProduct, success =>
            {
                var product = GetProductById(nativeProduct.Id);
                if (success)
                {
                    product.IsPurchased = true;

                    _purchaseListener.PurchaseSucceeded(product);
                    SavePurchases();
                }
                else
                {
                    _purchaseListener.PurchaseFailed(product);
                }
            });
        }

        private CachedProduct GetProductById(string productId)
        {
            // Linear search by exact id; with duplicate ids the first entry wins, and an unknown
            // id gives null.
            return _products.FirstOrDefault(p => p.Id == productId);
        }

        private void SavePurchases()
        {
            var stringBuilder = new StringBuilder();
            foreach (var product in _products)
            {
                // Only purchased non-consumables are written, e.g. a purchased consumable "gold"
                // and a purchased non-consumable "noads" produce "noads;".
                if (product.ProductType == ProductType.Consumable || !product.IsPurchased)
                    continue;

                stringBuilder.Append(product.Id).Append(";");
            }

            // Overwrites the whole saved list each time, so a product whose flag is cleared
            // disappears on the next save.
            PlayerPrefs.SetString(Key, stringBuilder.ToString());
            PlayerPrefs.Save();
        }

        private void LoadPurchases()
        {
            // A missing key yields the empty default, leaving every product as CreateProducts made
            // it.
            var purchasesStr = PlayerPrefs.GetString(Key, string.Empty);

            if (string.IsNullOrEmpty(purchasesStr))
                return;

            // RemoveEmptyEntries drops the empty piece after the trailing ';', so "noads;" gives
            // the single id "noads".
            var purchases = purchasesStr.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries);

            foreach (var productId in purchases)
            {
                var product = _products.FirstOrDefault(p => p.Id == productId);
                if (product == null)
                {
                    Debug.Log("[IAP] Product \"" + productId + "\" not found");
                    continue;
                }

                product.IsPurchased = true;
            }
        }
    }
}
