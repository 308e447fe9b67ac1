/*
 * Turns the string-based billing callbacks from the Java proxy into calls on a typed
 * IBillingFlowListener. Most events pass straight through, and the purchase list JSON is turned
 * into Purchase objects first.
 */
namespace DRARITEC.Purchasing
{
   using System.Collections.Generic;
   using UnityEngine;

   internal class BillingFlowListenerUnityWrapperAdapter 
      : IBillingFlowListenerUnityWrapper
   {
      private readonly IBillingFlowListener _billingFlowListener;

      public BillingFlowListenerUnityWrapperAdapter(IBillingFlowListener billingFlowListener)
      {
         _billingFlowListener = billingFlowListener;
      }

      /// <summary>
      /// The numeric code is not passed on, so the listener only learns that the service is
      /// unavailable.
      /// </summary>
      public void OnServiceUnavailable(int code)
      {
         _billingFlowListener.OnServiceUnavailable();
      }
      public void OnUserCanceledPurchase()
      {
         _billingFlowListener.OnUserCanceledPurchase();
      }

      public void OnPurchaseFailed()
      {
         _billingFlowListener.OnPurchaseFailed();
      }

      public void OnConsumeFailed()
      {
         _billingFlowListener.OnConsumeFailed();
      }

      public void OnBillingClientSetupFinished()
      {
         _billingFlowListener.OnBillingClientSetupFinished();
      }

      public void OnUserCanceledConsume()
      {
         _billingFlowListener.OnUserCanceledConsume();
      }

      public void OnConsumeFinished(string token)
      {
         _billingFlowListener.OnConsumeFinished(token);
      }

      public void OnPurchasesUpdated(string purchaseListJsonString)
      {
         var reference = Deserialize(purchaseListJsonString);

         _billingFlowListener.OnPurchasesUpdated(reference);
      }

      /// <summary>
      /// Parses a JSON array such as [{...},{...}] into PurchaseSerializable items through
      /// JsonArrayHelper and wraps each one, so two array elements give two Purchase objects and
      /// "[]" gives an empty list.
      /// </summary>
      private static List<Purchase> Deserialize(string purchaseListJsonString)
      {
         var purchaseList = new List<Purchase>();

         var items = JsonArrayHelper.FromJsonArray<PurchaseSerializable>(purchaseListJsonString);

         foreach (var item in items)
         {
            purchaseList.Add(new Purchase(item));
         }

         return purchaseList;
      }
   }
}
