// Stands in for the Play store behind the billing library: the purchases the account owns, and how the next
// purchase flows end. It answers unpaid (every flow is cancelled by the user) unless a test sets
// PurchaseAnswer.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public enum PurchaseAnswer
    {
        Cancel,
        Fail,
        Pay
    }

    public static class BillingService
    {
        static BillingService()
        {
            PlayerLoop.Resetting += () =>
            {
                PurchaseAnswer = PurchaseAnswer.Cancel;
                OwnedPurchases.Clear();
            };
        }

        public static PurchaseAnswer PurchaseAnswer { get; set; } = PurchaseAnswer.Cancel;

        public static List<StorePurchase> OwnedPurchases { get; } = new List<StorePurchase>();
    }
}
