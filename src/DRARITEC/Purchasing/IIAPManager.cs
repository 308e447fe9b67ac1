/*
 * Declares the in-app purchase manager: init, product listing, purchase launch, restore and promo
 * purchases. Outcomes come through events rather than return values, and Inited,
 * PurchaseInProgress and RestoreInProgress expose its current state.
 */
using System;
using System.Collections.Generic;

namespace DRARITEC.Purchasing
{
    public interface IIAPManager
    {
        event Action InitSucceeded;

        event Action<IProduct> PurchaseCancelled;
        event Action<IProduct> PurchaseFailed;
        event Action<IProduct> PurchaseSucceeded;
        event Action<IProduct> PromoPurchaseStarted;

        bool Inited { get; }
        bool PurchaseInProgress { get; }
        bool RestoreInProgress { get; }

        void Init(string validationAppId, params ProductInfo[] productInfos);
        /// <summary>
        /// Adds an ITimeProvider to the first overload. Both overloads take product infos as
        /// params, so zero or more can be passed inline.
        /// </summary>
        void Init(string validationAppId, ITimeProvider timeProvider, params ProductInfo[] productInfos);

        IEnumerable<IProduct> GetProducts();
        void LaunchPurchase(IProduct product);

        void RestorePurchases();
        event Action<IProduct> PurchaseRestored;
        event Action RestoreSucceeded;
        event Action RestoreFailed;

        IEnumerable<IProduct> GetStartedPromoPurchases();
        void ContinuePromoPurchase(IProduct product);
        void CancelPromoPurchase(IProduct product);
    }
}
