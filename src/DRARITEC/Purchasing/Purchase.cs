/*
 * Holds a native billing purchase as a record that JsonUtility can serialize, and exposes its
 * fields read-only through Purchase. A Purchase can be built from JSON text or from a record that
 * is already parsed, and can be turned back into JSON.
 */
namespace DRARITEC.Purchasing
{
   using System;

   using UnityEngine;

   [System.Serializable]
   public class PurchaseSerializable
   {
      /// <summary>
      /// These names must match the JSON keys sent by the Java side, because JsonUtility maps keys
      /// to fields by exact name.
      /// </summary>
      public string orderId;
      public string packageName;
      public string productId;
      public long purchaseTime;
      public string token;
      public bool autoRenewing;
      public string signature;

      /// <summary>
      /// Other code cannot construct a record directly, so records come from JSON parsing.
      /// </summary>
      private PurchaseSerializable() { }
   }

   /// <summary>
   /// This is a simple wrapper for native billing purchase entity
   /// http://static.javadoc.io/com.android.billingclient/billing/1.1/com/android/billingclient/api/Purchase.html
   /// </summary>
   public class Purchase
   {
      private readonly PurchaseSerializable _purchaseSerializable;

      /// <summary>
      /// Parses one JSON object, such as the text GetJsonPresentation produces, so a saved receipt
      /// turns back into an equivalent Purchase.
      /// </summary>
      public Purchase(string jsonPurchaseInfo)
      {
         _purchaseSerializable = JsonUtility.FromJson<PurchaseSerializable>(jsonPurchaseInfo);
      }

      public Purchase(PurchaseSerializable purchaseSerializable)
      {
         _purchaseSerializable = purchaseSerializable;
      }

      public string OrderId => _purchaseSerializable.orderId;

      public string PackageName => _purchaseSerializable.packageName;

      public string ProductId => _purchaseSerializable.productId;

      public long PurchaseTime => _purchaseSerializable.purchaseTime;

      public string Token => _purchaseSerializable.token;

      public bool AutoRenewing => _purchaseSerializable.autoRenewing;

      public string Signature => _purchaseSerializable.signature;

      /// <summary>
      /// Serializes the underlying record with JsonUtility; GooglePlayPurchaseStorage stores this
      /// text after the product id.
      /// </summary>
      public string GetJsonPresentation()
      {
         return JsonUtility.ToJson(_purchaseSerializable);
      }

      public override string ToString()
      {
         String outputString = string.Empty;
         outputString += "OrderId: " + OrderId + "\n";
         outputString += "PackageName: " + PackageName + "\n";
         outputString += "ProductId: " + ProductId + "\n";
         outputString += "PurchaseTime: " + PurchaseTime + "\n";
         outputString += "Token: " + Token + "\n";
         outputString += "AutoRenewing: " + AutoRenewing + "\n";
         outputString += "Signature: " + Signature + "\n";

         return outputString;
      }
   }
}
