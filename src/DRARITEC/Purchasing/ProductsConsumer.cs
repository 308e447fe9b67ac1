/*
 * Consumes purchased products one at a time. Consume queues a product and, when nothing is being
 * consumed, searches the purchase storage for a consumable product that is also queued, then sends
 * its token to the billing manager. A finished consume removes the product from storage by token
 * and starts the next search. A failure, user cancellation or unavailable service repeats the
 * search instead.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    internal class ProductsConsumer
    {
        private readonly GooglePlayPurchaseStorage _purchaseStorage;
        /// <summary>
        /// Entries are never dequeued here. The queue is only searched with Contains to pick which
        /// storage products to consume.
        /// </summary>
        private readonly Queue<IProduct> _productsNeedToConume = new Queue<IProduct>();
        private readonly BillingManager _billingManager;
        private readonly BillingFlowSubscriber _billingFlowSubscriber;
        private IProduct _productInConsuming;

        public ProductsConsumer(BillingManager billingManager, BillingFlowSubscriber billingFlowSubscriber, GooglePlayPurchaseStorage purchaseStorage)
        {
            _purchaseStorage = purchaseStorage;
            _billingManager = billingManager;
            _billingFlowSubscriber = billingFlowSubscriber;
            _billingFlowSubscriber.ConsumeFinished += OnConsumeFinished;
            _billingFlowSubscriber.ConsumeFailed += OnConsumeFailed;
            _billingFlowSubscriber.UserCanceledConsume += OnConsumeFailed;
            _billingFlowSubscriber.ServiceUnavailable += OnConsumeFailed;
        }


        public void Consume(IProduct product)
        {
            _productsNeedToConume.Enqueue(product);
            if (!ConsumeInProcess)
            {
                TryToConsumeAllNotConsumedProductsInStorage();
            }
        }

        private void TryToConsumeAllNotConsumedProductsInStorage()
        {
            // Takes the first storage product that can be consumed and is also queued. A null
            // result ends the chain until the next Consume call.
            _productInConsuming = _purchaseStorage.GetProducts().Where(p => p.CanBeConsumed()).FirstOrDefault(p => _productsNeedToConume.Contains(p));
            if (_productInConsuming != null)
            {
                _billingManager.ConsumeAsync(_productInConsuming.PurchaseToken);
            }
        }

        private void OnConsumeFinished(string token)
        {
            // Cleared before the next search, so the following pick starts a new consume.
            _productInConsuming = null;
            _purchaseStorage.ConsumeAndReturnProduct(token);
            TryToConsumeAllNotConsumedProductsInStorage();
        }

        private void OnConsumeFailed()
        {
            Debug.Log("[IAP] failed to consume products, trying again");
            // _productInConsuming is left set, so the search runs again and may pick the same
            // product.
            TryToConsumeAllNotConsumedProductsInStorage();
        }

        private bool ConsumeInProcess
        {
            // A product counts as in progress from the moment ConsumeAsync is sent until
            // OnConsumeFinished clears it.
            get { return !(_productInConsuming == null); }
        }
    }
}
