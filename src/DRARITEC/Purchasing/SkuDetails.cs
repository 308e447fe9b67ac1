/*
 * Holds store product details as a record that JsonUtility can serialize, and exposes them through
 * SkuDetails, which turns the type string into the SkuType enum and formats all fields for
 * logging. The SKU details response adapter produces these objects from the elements of a JSON
 * array parsed by JsonArrayHelper.
 */
namespace DRARITEC.Purchasing
{
   using System;

   using UnityEngine;

   [System.Serializable]
   public class SkuDetailsSerializable
   {
      /// <summary>
      /// These names, including the snake_case price fields, must match the JSON keys exactly,
      /// because JsonUtility maps keys to fields by name; a field whose name does not match keeps
      /// its default value.
      /// </summary>
      public string productId;
      public string type;
      public string price;
      public long price_amount_micros;
      public string price_currency_code;
      public string title;
      public string description;
      public string subscriptionPeriod;
      public string freeTrialPeriod;
      public string introductoryPrice;
      /// <summary>
      /// The introductory price values stay strings and are never turned into numbers here.
      /// </summary>
      public string introductoryPriceAmountMicros;
      public string introductoryPricePeriod;
      public string introductoryPriceCycles;

      /// <summary>
      /// JsonUtility neither reads nor writes this field. Only CreateFromJSON fills it, so records
      /// parsed through JsonArrayHelper leave it null.
      /// </summary>
      [NonSerialized] 
      public string originalJsonString;

      private SkuDetailsSerializable() { }

      /// <summary>
      /// Parses one JSON object and keeps the exact input text next to the parsed fields.
      /// </summary>
      public static SkuDetailsSerializable CreateFromJSON(string jsonString)
      {
         var skuDetail = JsonUtility.FromJson<SkuDetailsSerializable>(jsonString);
         skuDetail.originalJsonString = jsonString;
         return skuDetail;
      }
   }

   /// <summary>
   /// This is a simple wrapper for native billing product entity
   /// http://static.javadoc.io/com.android.billingclient/billing/1.1/com/android/billingclient/api/SkuDetails.html
   /// </summary>
   public class SkuDetails
   {
      private readonly SkuDetailsSerializable _skuDetailsSerializable;

      public SkuDetails(SkuDetailsSerializable skuDetailsSerializable)
      {
         _skuDetailsSerializable = skuDetailsSerializable;
      }

      public string ProductId => _skuDetailsSerializable.productId;

      /// <summary>
      /// Converts the raw type string on every read by matching it against SkuType descriptions and
      /// names; a string that matches nothing throws ArgumentException.
      /// </summary>
      public SkuType Type
      {
         get
         {
            var skuString = _skuDetailsSerializable.type;
            return (SkuType)EnumUtils.enumValueOf(skuString, typeof(SkuType));
         }
      }

      /// <summary>
      /// Display price for this item including currency name.
      /// </summary>
      public string Price => _skuDetailsSerializable.price;

      /// <summary>
      /// The price in micro-units, one million per currency unit, so 1.99 is 1990000.
      /// </summary>
      public long PriceAmountMicros => _skuDetailsSerializable.price_amount_micros;

      /// <summary>
      /// Represents currency code for this sku in ISO 4217 format
      /// </summary>
      public string PriceCurrencyCode => _skuDetailsSerializable.price_currency_code;

      public string Title => _skuDetailsSerializable.title;

      public string Description => _skuDetailsSerializable.description;

      /// <summary>
      /// Returns the billing period for subscription
      /// </summary>
      public string SubscriptionPeriod => _skuDetailsSerializable.subscriptionPeriod;

      /// <summary>
      /// Returns trial period offered with this subscription in ISO 8601 format, or empty string if trial period is not available for subscription
      /// </summary>
      public string FreeTrialPeriod => _skuDetailsSerializable.freeTrialPeriod;

      public string IntroductoryPrice => _skuDetailsSerializable.introductoryPrice;

      public string IntroductoryPriceAmountMicros => _skuDetailsSerializable.introductoryPriceAmountMicros;

      public string IntroductoryPricePeriod => _skuDetailsSerializable.introductoryPricePeriod;

      public string IntroductoryPriceCycles => _skuDetailsSerializable.introductoryPriceCycles;

      public override string ToString()
      {
         String outputString = string.Empty;
         outputString += "ProductId: " + ProductId + "\n";
         // Reading Type here means ToString throws when the type string matches no SkuType member.
         outputString += "Type: " + EnumUtils.stringValueOf(Type) + "\n";
         outputString += "Price: " + Price + "\n";
         outputString += "PriceAmountMicros: " + PriceAmountMicros + "\n";
         outputString += "PriceCurrencyCode: " + PriceCurrencyCode + "\n";
         outputString += "Title: " + Title + "\n";
         outputString += "Description: " + Description + "\n";
         outputString += "SubscriptionPeriod: " + SubscriptionPeriod + "\n";
         outputString += "FreeTrialPeriod: " + FreeTrialPeriod + "\n";
         outputString += "IntroductoryPrice: " + IntroductoryPrice + "\n";
         outputString += "IntroductoryPriceAmountMicros: " + IntroductoryPriceAmountMicros + "\n";
         outputString += "IntroductoryPricePeriod: " + IntroductoryPricePeriod + "\n";
         outputString += "IntroductoryPriceCycles: " + IntroductoryPriceCycles + "\n";

         return outputString;
      }
   }

}
