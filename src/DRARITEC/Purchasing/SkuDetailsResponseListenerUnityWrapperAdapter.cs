/*
 * Turns the Java side's SKU details callbacks into typed calls on an ISkuDetailsResponseListener.
 * On success the JSON array of details is parsed into SkuDetails objects first, and a failure is
 * passed on unchanged.
 */
namespace DRARITEC.Purchasing
{
   using System.Collections.Generic;

   internal class SkuDetailsResponseListenerUnityWrapperAdapter
      : ISkuDetailsResponseListenerUnityWrapper
   {
      private readonly ISkuDetailsResponseListener _skuDetailsResponseListener;

      public SkuDetailsResponseListenerUnityWrapperAdapter(ISkuDetailsResponseListener skuDetailsResponseListener)
      {
         _skuDetailsResponseListener = skuDetailsResponseListener;
      }

      /// <summary>
      /// Each element of an array such as [{...},{...}] becomes one SkuDetails, in array order, and
      /// "[]" gives an empty list.
      /// </summary>
      private static List<SkuDetails> Deserialize(string skuDetailsListInJson)
      {
         var skuDetailsList = new List<SkuDetails>();

         var items = JsonArrayHelper.FromJsonArray<SkuDetailsSerializable>(skuDetailsListInJson);

         foreach (var item in items)
         {
            skuDetailsList.Add(new SkuDetails(item));
         }

         return skuDetailsList;
      }

      public void OnSkuDetailsSuccessfullyLoaded(string skuDetailsListInJson)
      {
         _skuDetailsResponseListener.OnSkuDetailsSuccessfullyLoaded(Deserialize(skuDetailsListInJson));
      }

      public void OnSkuDetailsRequestFailed()
      {
         _skuDetailsResponseListener.OnSkuDetailsRequestFailed();
      }
   }
}
