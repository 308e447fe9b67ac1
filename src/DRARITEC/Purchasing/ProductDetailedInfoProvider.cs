/*
 * Fetches store details for the configured products by sending two queries, one for subscriptions
 * and one for in-app items, and merges the answers. ResponsesRequestsCounter tracks the
 * outstanding queries. The success callback fires only when every query has answered and none has
 * failed. A failed query, or a service-unavailable signal from BillingFlowSubscriber, calls the
 * failure callback at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARITEC.Purchasing
{
    internal class ProductDetailedInfoProvider : ISkuDetailsResponseListener
    {
        private readonly BillingManager _billingManager;
        private readonly BillingFlowSubscriber _billingFlowSubscriber;
        private readonly List<SkuDetails> _fullSkuDetails = new List<SkuDetails>();
        private readonly ResponsesRequestsCounter _responsesRequestsCounter;
        private Action _onProductDetailsRequestFailed;
        private Action<IEnumerable<SkuDetails>> _onProductDetailsReceived;

        public ProductDetailedInfoProvider(BillingManager billingManager, BillingFlowSubscriber billingFlowSubscriber)
        {
            _billingManager = billingManager;
            _billingFlowSubscriber = billingFlowSubscriber;
            _responsesRequestsCounter = new ResponsesRequestsCounter();
        }

        public void QueryProductDetails(ProductInfo[] productInfos, Action<IEnumerable<SkuDetails>> onProductDetailsReceived, Action onProductDetailsRequestFailed)
        {
            _onProductDetailsReceived = onProductDetailsReceived;
            _onProductDetailsRequestFailed = onProductDetailsRequestFailed;

            // Products are split by ConvertToSkuType. An unsupported product type throws here,
            // before any query is sent.
            var inAppProductIds = productInfos.Where(info => Utils.ConvertToSkuType(info.ProductType) == SkuType.Inap).Select(info => info.Id).ToList();
            var subscriptionProductIds = productInfos.Where(info => Utils.ConvertToSkuType(info.ProductType) == SkuType.Subscription).Select(info => info.Id).ToList();
            _billingManager.QuerySkuDetailsAsync(SkuType.Subscription, subscriptionProductIds, this);
            _responsesRequestsCounter.OnRequest();
            // Subscribed between the two queries. OnServiceUnavailable removes it the first time
            // it fires.
            _billingFlowSubscriber.ServiceUnavailable += OnServiceUnavailable;
            _billingManager.QuerySkuDetailsAsync(SkuType.Inap, inAppProductIds, this);
            _responsesRequestsCounter.OnRequest();
        }

        public void OnSkuDetailsSuccessfullyLoaded(List<SkuDetails> skuDetailsList)
        {
            _responsesRequestsCounter.OnResponce();

            // The list is never cleared, so details from every query this instance makes are
            // collected together.
            _fullSkuDetails.AddRange(skuDetailsList);

            // With two requests the counter starts at 2. The first response brings it to 1 with no
            // callback, and the second brings it to 0 and hands over both result sets combined.
            if (_responsesRequestsCounter.AllRequestsSuccesfullyExecuted() && _onProductDetailsReceived != null)
            {
                _onProductDetailsReceived(_fullSkuDetails);
            }
        }

        public void OnSkuDetailsRequestFailed()
        {
            // The failure mark never resets, so after one failure this instance never reports
            // success, even if later responses arrive.
            _responsesRequestsCounter.OnRequestFailed();
            if (_onProductDetailsRequestFailed != null)
            {
                _onProductDetailsRequestFailed();
            }
        }

        private void OnServiceUnavailable()
        {
            _billingFlowSubscriber.ServiceUnavailable -= OnServiceUnavailable;
            _responsesRequestsCounter.OnRequestFailed();
            if (_onProductDetailsRequestFailed != null)
            {
                _onProductDetailsRequestFailed();
            }
        }

        private class ResponsesRequestsCounter
        {
            private int _numberOfResponsesWaitingFor;
            private bool _requestFailed;

            public void OnRequest()
            {
                _numberOfResponsesWaitingFor++;
            }

            public void OnResponce()
            {
                _numberOfResponsesWaitingFor--;
            }

            public void OnRequestFailed()
            {
                _requestFailed = true;
            }

            public bool AllRequestsSuccesfullyExecuted()
            {
                // Both conditions must hold: no answers still owed and no failure recorded.
                return _numberOfResponsesWaitingFor == 0 && !_requestFailed;
            }
        }
    }
}
