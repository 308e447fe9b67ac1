/*
 * Holds the Java billing manager object made by a native factory and calls its methods by name.
 * Every call except the subscription check is posted to the Android UI thread.
 */
namespace DRARITEC.Purchasing
{
    using UnityEngine;

    // This is a wrapper class for native interface
    public class BillingManagerWrapperForUnityProxy
    {
        private readonly AndroidJavaObject _billingManagerWrapperForUnity;

        /// <summary>
        /// Passes the current activity, a test-mode flag fixed at false and the callback proxy to
        /// the factory's static makeBillingManagerForUnity; results of later requests come back
        /// through that proxy.
        /// </summary>
        public BillingManagerWrapperForUnityProxy(BillingFlowListenerUnityWrapperProxy billingFlowListenerUnityWrapperProxy)
        {
            AndroidJavaObject activity = AndroidContext.GetCurrentActivity();

            bool isInTestMode = false;

            var billingUnityFactoryClass = new AndroidJavaClass(Package.NameOf("BillingManagerFactory"));
            _billingManagerWrapperForUnity = billingUnityFactoryClass
                .CallStatic<AndroidJavaObject>("makeBillingManagerForUnity", activity, isInTestMode, billingFlowListenerUnityWrapperProxy);
        }

        /// <summary>
        /// Posted to the UI thread, so this may return before the Java call runs, and the outcome
        /// arrives only through the listener proxy.
        /// </summary>
        public void InitiatePurchaseFlow(string skuId, string billingType)
        {
            AndroidContext.RunOnUiThread(() =>
            {
                _billingManagerWrapperForUnity.Call("initiatePurchaseFlow", skuId, billingType);
            });
        }

        /// <summary>
        /// Unlike the other calls this is not posted to the UI thread: it waits for the Java call
        /// on the calling thread and returns its bool directly.
        /// </summary>
        public bool AreSubscriptionsSupported()
        {
            return _billingManagerWrapperForUnity.Call<bool>("areSubscriptionsSupported");
        }

        public void QueryPurchases()
        {
            AndroidContext.RunOnUiThread(() =>
            {
                _billingManagerWrapperForUnity.Call("queryPurchases");
            });
        }

        public void ConsumeAsync(string purchaseToken)
        {
            AndroidContext.RunOnUiThread(() =>
            {
                _billingManagerWrapperForUnity.Call("consumeAsync", purchaseToken);
            });
        }

        /// <summary>
        /// The response proxy is handed to Java, which reports the results on it rather than on the
        /// flow listener given at construction.
        /// </summary>
        public void QuerySkuDetailsAsync(
            string itemType, 
            string skuListRawJsonString,
            SkuDetailsResponseListenerUnityWrapperProxy skuDetailsResponseListenerUnityWrapperProxy
            )
        {
            AndroidContext.RunOnUiThread(() =>
            {
                _billingManagerWrapperForUnity.Call(
                    "querySkuDetailsAsync",
                    itemType,
                    skuListRawJsonString,
                    skuDetailsResponseListenerUnityWrapperProxy
                );
            });
        }

        public void Destroy()
        {
            AndroidContext.RunOnUiThread(() =>
            {
                _billingManagerWrapperForUnity.Call("destroy");
            });
        }
    }
}
