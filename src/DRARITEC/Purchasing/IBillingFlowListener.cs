/*
 * Declares billing-flow callbacks for service, purchase and consume outcomes, setup completion, a
 * consume token, and an updated list of Purchase objects.
 */
using System.Collections.Generic;

namespace DRARITEC.Purchasing {
    public interface IBillingFlowListener
    {
        void OnServiceUnavailable();
        void OnUserCanceledPurchase();
        void OnPurchaseFailed();
        void OnConsumeFailed();
        void OnBillingClientSetupFinished();
        void OnUserCanceledConsume();
        void OnConsumeFinished(string token);
        void OnPurchasesUpdated(List<Purchase> purchases);
    }
}
