/*
 * Declares callbacks for a loaded list of SkuDetails or for a failed request.
 */
using System.Collections.Generic;

namespace DRARITEC.Purchasing {
    public interface ISkuDetailsResponseListener
    {
        void OnSkuDetailsSuccessfullyLoaded(List<SkuDetails> skuDetailsList);
        void OnSkuDetailsRequestFailed();
    }
}
