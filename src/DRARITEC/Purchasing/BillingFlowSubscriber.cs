/*
 * Turns the billing service's listener callbacks into C# events: the service calls an On method,
 * and this object raises the matching event for whoever subscribed. Each method checks for
 * subscribers first, so a callback with no handlers does nothing instead of throwing a
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;

namespace DRARITEC.Purchasing
{
    /// <summary>
    /// Reaction to events from service
    /// </summary>
	public class BillingFlowSubscriber : IBillingFlowListener
	{
        public event Action ServiceUnavailable;
        public event Action UserCanceledPurchase;
        public event Action PurchaseFailed;
        public event Action ConsumeFailed;
        public event Action BillingClientSetupFinished;
        public event Action UserCanceledConsume;
        public event Action<string> ConsumeFinished;
        public event Action<IEnumerable<Purchase>> PurchasesUpdated;

        public void OnServiceUnavailable()
        {
            if (this.ServiceUnavailable != null)
            {
                this.ServiceUnavailable();
            }
        }

        public void OnUserCanceledPurchase()
        {
            if (this.UserCanceledPurchase != null)
            {
                this.UserCanceledPurchase();
            }
        }

        public void OnPurchaseFailed()
        {
            if (this.PurchaseFailed != null)
            {
                this.PurchaseFailed();
            }
        }

        public void OnConsumeFailed()
        {
            if (this.ConsumeFailed != null)
            {
                this.ConsumeFailed();
            }
        }

        public void OnBillingClientSetupFinished()
        {
            if (this.BillingClientSetupFinished != null)
            {
                this.BillingClientSetupFinished();
            }
        }

        public void OnUserCanceledConsume()
        {
            if (this.UserCanceledConsume != null)
            {
                this.UserCanceledConsume();
            }
        }

        /// <summary>
        /// Forwards the consumed purchase's token string unchanged to the ConsumeFinished handlers.
        /// </summary>
        public void OnConsumeFinished(string token)
        {
            if (this.ConsumeFinished != null)
            {
                this.ConsumeFinished(token);
            }
        }

        /// <summary>
        /// The list is handed on as an IEnumerable, so handlers receive the same list instance
        /// without its list type.
        /// </summary>
        public void OnPurchasesUpdated(List<Purchase> purchases)
        {
            if (this.PurchasesUpdated != null)
            {
                this.PurchasesUpdated(purchases);
            }
        }
    }
}
