/*
 * Matches IBillingFlowListener except that OnServiceUnavailable takes an int code, and
 * OnPurchasesUpdated takes a string named purchaseListJsonString instead of a Purchase list.
 */
namespace DRARITEC.Purchasing {

    public interface IBillingFlowListenerUnityWrapper
    {
        void OnServiceUnavailable(int code);
        void OnUserCanceledPurchase();
        void OnPurchaseFailed();
        void OnConsumeFailed();
        void OnBillingClientSetupFinished();
        void OnUserCanceledConsume();
        void OnConsumeFinished(string token);
        void OnPurchasesUpdated(string purchaseListJsonString);
    }
}
