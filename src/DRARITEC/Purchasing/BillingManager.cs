/*
 * Gives C# callers a typed entry point to the native billing manager. It turns enums into strings
 * and lists into JSON, wraps C# listeners in adapter and proxy objects that Java can call, and
 * forwards each request to BillingManagerWrapperForUnityProxy.
 */
namespace DRARITEC.Purchasing
{
    using System.Collections.Generic;

    public class BillingManager
    {
        private readonly BillingManagerWrapperForUnityProxy _billingManagerWrapperForUnityProxy;

        /// <summary>
        /// Builds the callback chain of listener, adapter and Java proxy before the native manager,
        /// because the native factory takes that proxy as its listener; constructing this calls
        /// into Java at once.
        /// </summary>
        public BillingManager(IBillingFlowListener billingFlowListener)
        {
            var adapter = new BillingFlowListenerUnityWrapperAdapter(billingFlowListener);
            var proxy = new BillingFlowListenerUnityWrapperProxy(adapter);
            _billingManagerWrapperForUnityProxy = new BillingManagerWrapperForUnityProxy(proxy);
        }

        public void InitiatePurchaseFlow(string skuId, SkuType itemType)
        {
            // The enum is sent as its Description text if one is declared, otherwise as its member
            // name.
            var itemTypeString = EnumUtils.stringValueOf(itemType);
            _billingManagerWrapperForUnityProxy.InitiatePurchaseFlow(skuId, itemTypeString);
        }

        public bool AreSubscriptionsSupported()
        {
            return _billingManagerWrapperForUnityProxy.AreSubscriptionsSupported();
        }

        public void QueryPurchases()
        {
            _billingManagerWrapperForUnityProxy.QueryPurchases();
        }

        public void ConsumeAsync(string token)
        {
            _billingManagerWrapperForUnityProxy.ConsumeAsync(token);
        }

        public void ConsumeAsync(Purchase purchase)
        {
            ConsumeAsync(purchase.Token);
        }

        public void QuerySkuDetailsAsync(SkuType itemType, List<string> skuList, ISkuDetailsResponseListener skuDetailsResponseListener)
        {
            // A list such as {"a","b"} becomes the string ["a","b"]. A new adapter and proxy are
            // made for each query, so each response reaches only this call's listener.
            var skuListRawJsonString = JsonArrayHelper.ToJsonArray(skuList.ToArray());

            var responseListenerUnityWrapper =
                new SkuDetailsResponseListenerUnityWrapperAdapter(skuDetailsResponseListener);
            var responseListenerUnityWrapperProxy = new SkuDetailsResponseListenerUnityWrapperProxy(responseListenerUnityWrapper);

            _billingManagerWrapperForUnityProxy.QuerySkuDetailsAsync(EnumUtils.stringValueOf(itemType), skuListRawJsonString, responseListenerUnityWrapperProxy);
        }

        public void Destroy()
        {
            _billingManagerWrapperForUnityProxy.Destroy();
        }
    }
}
