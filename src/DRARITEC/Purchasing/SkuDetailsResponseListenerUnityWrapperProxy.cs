/*
 * Implements the Java SKU details listener interface named through Package.NameOf and hands each
 * callback unchanged to its wrapped listener. BillingManager makes a new one for every
 * QuerySkuDetailsAsync request.
 */
namespace DRARITEC.Purchasing
{
   using UnityEngine;

   public class SkuDetailsResponseListenerUnityWrapperProxy : AndroidJavaProxy
   {
      private readonly ISkuDetailsResponseListenerUnityWrapper _skuDetailsResponseListenerUnityWrapper;

      public SkuDetailsResponseListenerUnityWrapperProxy(ISkuDetailsResponseListenerUnityWrapper skuDetailsResponseListenerUnityWrapper) 
         : base(Package.NameOf(nameof(ISkuDetailsResponseListenerUnityWrapper)))
      {
         _skuDetailsResponseListenerUnityWrapper = skuDetailsResponseListenerUnityWrapper;
      }

      /// <summary>
      /// Unity finds this method by name when Java calls it, so the name must stay identical to the
      /// Java interface method.
      /// </summary>
      public void onSkuDetailsSuccessfullyLoaded(string skuDetailsListInJson)
      {
         _skuDetailsResponseListenerUnityWrapper.OnSkuDetailsSuccessfullyLoaded(skuDetailsListInJson);
      }

      public void onSkuDetailsRequestFailed()
      {
         _skuDetailsResponseListenerUnityWrapper.OnSkuDetailsRequestFailed();
      }
   }
}
