/*
 * Declares the platform purchase layer. Its Init takes listener objects in place of IIAPManager's
 * events, RestorePurchases takes an IRestoreListener, and it adds FinishPurchase. It has no access
 * modifier, so it is internal to its assembly.
 */
using System.Collections.Generic;

namespace DRARITEC.Purchasing
{
    interface INativeIAPManager
    {
        void Init(
            ITimeProvider timeProvider,
            IInitializationListener initListener,
            IPurchaseListener purchaseListener,
            IEnumerable<ProductInfo> productInfos
        );

        IEnumerable<IProduct> GetProducts();
        void LaunchPurchase(IProduct product);

        void RestorePurchases(IRestoreListener listener);

        IEnumerable<IProduct> GetStartedPromoPurchases();
        void ContinuePromoPurchase(IProduct product);
        void CancelPromoPurchase(IProduct product);

        void FinishPurchase(IProduct product);
    }
}
