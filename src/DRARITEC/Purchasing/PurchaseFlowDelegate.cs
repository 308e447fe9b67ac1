/*
 * Runs one store purchase. LaunchPurchase stores the product and three callbacks, subscribes to
 * four BillingFlowSubscriber events and then starts the billing flow for the product's id and SKU
 * type. Each handler removes only its own subscription when it fires and reports the stored
 * product through the matching callback. A purchases update that lacks the product in flight is
 * logged, and no callback is called.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    internal class PurchaseFlowDelegate
    {
        private readonly BillingManager _billingManager;
        private readonly BillingFlowSubscriber _billingFlowSubscriber;
        private IProduct _productInPurchase;
        private System.Action<IProduct> _onPurchaseSucceeded;
        private System.Action<IProduct> _onPurchaseFailed;
        private System.Action<IProduct> _onPurchaseCanceled;

        public PurchaseFlowDelegate(BillingManager billingManager, BillingFlowSubscriber billingFlowSubscriber)
        {
            _billingManager = billingManager;
            _billingFlowSubscriber = billingFlowSubscriber;
        }

        public void LaunchPurchase(IProduct product, System.Action<IProduct> onPurchaseSucceeded, System.Action<IProduct> onPurchaseFailed,
            System.Action<IProduct> onPurchaseCanceled)
        {
            // Every callback receives this product. A later LaunchPurchase overwrites it along
            // with the callbacks.
            _productInPurchase = product;
            _onPurchaseSucceeded = onPurchaseSucceeded;
            _onPurchaseFailed = onPurchaseFailed;
            _onPurchaseCanceled = onPurchaseCanceled;
            _billingFlowSubscriber.ServiceUnavailable += OnServiceUnavailable;
            _billingFlowSubscriber.PurchaseFailed += OnPurchaseFailed;
            _billingFlowSubscriber.PurchasesUpdated += OnPurchasesUpdated;
            _billingFlowSubscriber.UserCanceledPurchase += OnUserCanceledPurchase;
            // Subscriptions are made before the flow starts, so results raised during the call are
            // caught.
            _billingManager.InitiatePurchaseFlow(product.Id, Utils.ConvertToSkuType(product.ProductType));
        }

        private void OnUserCanceledPurchase()
        {
            _billingFlowSubscriber.UserCanceledPurchase -= OnUserCanceledPurchase;
            if (_onPurchaseCanceled != null)
            {
                _onPurchaseCanceled(_productInPurchase);
            }
        }

        private void OnPurchasesUpdated(IEnumerable<Purchase> purchases)
        {
            // The handler unsubscribes before matching ids. If buying id a brings an update
            // containing only b, a warning is logged, no callback runs and later updates are no
            // longer watched.
            _billingFlowSubscriber.PurchasesUpdated -= OnPurchasesUpdated;
            var purchaseCandidateId = _productInPurchase.Id;
            var purchase = purchases.FirstOrDefault(p => p.ProductId == purchaseCandidateId);
            if (purchase == null)
            {
                Debug.LogWarning("[IAP] received unexpected purchase, while trying to buy product with id: " + purchaseCandidateId);
                return;
            }

            if (_onPurchaseSucceeded != null)
            {
                _onPurchaseSucceeded(_productInPurchase);
            }
        }

        private void OnPurchaseFailed()
        {
            _billingFlowSubscriber.PurchaseFailed -= OnPurchaseFailed;
            if (_onPurchaseFailed != null)
            {
                _onPurchaseFailed(_productInPurchase);
            }
        }

        private void OnServiceUnavailable()
        {
            _billingFlowSubscriber.ServiceUnavailable -= OnServiceUnavailable;
            if (_onPurchaseFailed != null)
            {
                // An unavailable service is reported through the failure callback, not as a
                // separate outcome.
                _onPurchaseFailed(_productInPurchase);
            }
        }
    }
}
