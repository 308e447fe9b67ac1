/*
 * Declares the same two callbacks, but the success one receives a single string named
 * skuDetailsListInJson.
 */
namespace DRARITEC.Purchasing {
    public interface ISkuDetailsResponseListenerUnityWrapper
    {
        void OnSkuDetailsSuccessfullyLoaded(string skuDetailsListInJson);
        void OnSkuDetailsRequestFailed();
    }
}
