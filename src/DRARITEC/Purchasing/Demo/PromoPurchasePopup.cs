/*
 * Popup for a pending promo purchase. HandlePromoPurchase shows it, remembers the product and
 * fills in its title and price, and the button methods pass that remembered product back to
 * IAPManager before hiding the popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.Purchasing.Demo
{
    public class PromoPurchasePopup : MonoBehaviour
    {
        [SerializeField]
        private Text _promoPurchaseInfo;

        private IProduct _product;
    
        public void HandlePromoPurchase(IProduct product)
        {
            this.gameObject.SetActive(true);
            this._product = product;
            // Shows the title followed by the price in parentheses, for example Coins($0.99).
            this._promoPurchaseInfo.text = string.Format(product.LocalizedTitle + "(" + product.LocalizedPrice + ")");
        }

        public void ContinuePromoPurchase()
        {
            IAPManager.Instance.ContinuePromoPurchase(this._product);
            this.gameObject.SetActive(false);
        }

        public void CancelPromoPurchase()
        {
            IAPManager.Instance.ContinuePromoPurchase(this._product);
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the popup without contacting IAPManager; the stored product stays until the next
        /// call to HandlePromoPurchase.
        /// </summary>
        public void ClosePopup()
        {
            this.gameObject.SetActive(false);
        }
    }
}
