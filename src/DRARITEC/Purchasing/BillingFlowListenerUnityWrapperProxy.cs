/*
 * Implements the Java listener interface whose name Package.NameOf builds, so native billing code
 * can call back into C#. Each callback is handed unchanged to an IBillingFlowListenerUnityWrapper,
 * which is the adapter when BillingManager builds the chain.
 */
namespace DRARITEC.Purchasing
{
    using UnityEngine;

    public class BillingFlowListenerUnityWrapperProxy : AndroidJavaProxy
    {
        private readonly IBillingFlowListenerUnityWrapper _billingFlowListenerUnityWrapper;

        /// <summary>
        /// The base constructor binds this proxy to the Java interface by its full name. Unity
        /// matches calls from Java to these methods by name, so both the interface name and the
        /// lower camel method names must stay identical to the Java side.
        /// </summary>
        public BillingFlowListenerUnityWrapperProxy(IBillingFlowListenerUnityWrapper billingFlowListenerUnityWrapper)
            : base(Package.NameOf(nameof(IBillingFlowListenerUnityWrapper)))
        {
            _billingFlowListenerUnityWrapper = billingFlowListenerUnityWrapper;
        }

        // IBillingFlowListener
        public void onUserCanceledPurchase()
        {
            _billingFlowListenerUnityWrapper.OnUserCanceledPurchase();
        }

        public void onPurchaseFailed()
        {
            _billingFlowListenerUnityWrapper.OnPurchaseFailed();
        }

        public void onConsumeFailed()
        {
            _billingFlowListenerUnityWrapper.OnConsumeFailed();
        }

        public void onBillingClientSetupFinished()
        { 
            _billingFlowListenerUnityWrapper.OnBillingClientSetupFinished();
        }

        public void onUserCanceledConsume()
        {
            _billingFlowListenerUnityWrapper.OnUserCanceledConsume();
        }

        public void onConsumeFinished(string token)
        {
            _billingFlowListenerUnityWrapper.OnConsumeFinished(token);
        }

        /// <summary>
        /// The purchase list arrives as a raw JSON array string, and the wrapped listener parses
        /// it.
        /// </summary>
        public void onPurchasesUpdated(string purchaseListJsonString)
        {
            _billingFlowListenerUnityWrapper.OnPurchasesUpdated(purchaseListJsonString);
        }

        public void onServiceUnavailable(int code)
        {
            _billingFlowListenerUnityWrapper.OnServiceUnavailable(code);
        }
    }
}
