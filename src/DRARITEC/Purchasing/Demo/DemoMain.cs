/*
 * Demo screen for the IAPManager purchase flow, with one button per product type that starts a
 * purchase and a button state that follows each product's IsPurchased flag. Start subscribes to
 * the manager's events, initializes it with the three product ids and labels the buttons with raw
 * ids. Once InitSucceeded fires, the buttons are relabeled with the localized title and price.
 * Purchase and restore outcomes are logged, successful ones refresh the buttons, promo purchases
 * go to a PromoPurchasePopup, and OnDestroy undoes every subscription made in Start.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.Purchasing.Demo
{
    public class DemoMain : MonoBehaviour
    {
        [SerializeField]
        private Button _buyConsumable;
        [SerializeField]
        private Button _buyNonConsumable;
        [SerializeField]
        private Button _buySubscription;
        [SerializeField]
        private PromoPurchasePopup _promoPopup;

        private string appId = "YOUR_APP_ID";
        private const string ConsumableProductId = "com.fenbemex.musicgirls.consumable";
        private const string NonConsumableProductId = "com.fenbemex.musicgirls.fullversion";
        private const string SubscriptionProductId = "com.fenbemex.musicgirls.subscriptionbase";
    
        /// <summary>
        /// Maps each product id to its button. Every lookup below indexes this map directly, so a
        /// product from GetProducts whose id is not one of the three constants throws a
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, Button> _buttons = new Dictionary<string, Button>();

    
        private void Start()
        {
            // The popup is hidden before anything else so that it appears only when a promo
            // purchase is handled.
            _promoPopup.ClosePopup();
        
            _buttons.Add(DemoMain.ConsumableProductId, _buyConsumable);
            _buttons.Add(DemoMain.NonConsumableProductId, _buyNonConsumable);
            _buttons.Add(DemoMain.SubscriptionProductId, _buySubscription);
        
            _buyConsumable.onClick.AddListener(this.OnBuyConsumable);
            _buyNonConsumable.onClick.AddListener(this.OnBuyNonConsumable);
            _buySubscription.onClick.AddListener(this.OnBuySubscription);

            // Handlers are attached before Init so that events the manager raises during or right
            // after initialization reach this screen.
            IAPManager.Instance.PromoPurchaseStarted += this.PromoPurchaseStarted;
            IAPManager.Instance.PurchaseSucceeded += this.PurchaseSucceeded;
            IAPManager.Instance.PurchaseCancelled += this.PurchaseCancelled;
            IAPManager.Instance.PurchaseFailed += this.PurchaseFailed;
            IAPManager.Instance.RestoreSucceeded += this.RestoreSucceeded;
            IAPManager.Instance.RestoreFailed += this.RestoreFailed;
            IAPManager.Instance.PurchaseRestored += this.PurchaseRestored;
            IAPManager.Instance.InitSucceeded += this.OnInitSucceeded;

            IAPManager.Instance.Init(this.appId, new ProductInfo(ConsumableProductId, ProductType.Consumable),
                new ProductInfo(NonConsumableProductId, ProductType.NonConsumable), 
                new ProductInfo(SubscriptionProductId, ProductType.Subscription));

            // A purchased product gets a non-interactable button, and a green disabledColor makes
            // a bought subscription or non-consumable look owned. ColorBlock is a struct, so it is
            // copied, changed and assigned back; the consumable button keeps its default disabled
            // color.
            var defSubsClr = _buySubscription.colors;
            defSubsClr.disabledColor = Color.green;
            _buySubscription.colors = defSubsClr;
            
            
            var defClr = _buyNonConsumable.colors;
            defClr.disabledColor = Color.green;
            _buyNonConsumable.colors = defClr;

            // Until localized data arrives, each button shows the raw product id and is disabled
            // if that product is already purchased.
            IEnumerable<IProduct> products = IAPManager.Instance.GetProducts();
            foreach (IProduct product in products)
            {
                Button btn = this._buttons[product.Id];
                btn.GetComponentInChildren<Text>().text = product.Id;
                btn.interactable = !product.IsPurchased;
            }
        }

        /// <summary>
        /// Removes every handler and listener added in Start, so that neither the manager nor the
        /// buttons keep delegates pointing at this destroyed component.
        /// </summary>
        private void OnDestroy()
        {
            IAPManager.Instance.PromoPurchaseStarted -= this.PromoPurchaseStarted;
            IAPManager.Instance.PurchaseSucceeded -= this.PurchaseSucceeded;
            IAPManager.Instance.PurchaseCancelled -= this.PurchaseCancelled;
            IAPManager.Instance.PurchaseFailed -= this.PurchaseFailed;
            IAPManager.Instance.RestoreSucceeded -= this.RestoreSucceeded;
            IAPManager.Instance.RestoreFailed -= this.RestoreFailed;
            IAPManager.Instance.PurchaseRestored -= this.PurchaseRestored;
            IAPManager.Instance.InitSucceeded -= this.OnInitSucceeded;
            
            _buyConsumable.onClick.RemoveListener(this.OnBuyConsumable);
               _buyNonConsumable.onClick.RemoveListener(this.OnBuyNonConsumable);
              _buySubscription.onClick.RemoveListener(this.OnBuySubscription);
        }

        private void OnInitSucceeded()
        {
            Debug.Log("IAP inited successfully");
            
            IEnumerable<IProduct> products = IAPManager.Instance.GetProducts();
            foreach (IProduct product in products)
            {
                Button btn = this._buttons[product.Id];
                // Builds a label of the form Buy title (price); for example, the title Coins with
                // the price $0.99 gives Buy Coins ($0.99).
                btn.GetComponentInChildren<Text>().text = string.Format("Buy {0} ({1})", product.LocalizedTitle, product.LocalizedPrice);
            }
            
            this.UpdateButtons();
        }

        /// <summary>
        /// Re-reads IsPurchased for every product; it runs after initialization, after a successful
        /// purchase and after a finished restore.
        /// </summary>
        private void UpdateButtons()
        {
            IEnumerable<IProduct> products = IAPManager.Instance.GetProducts();
            foreach (IProduct product in products)
            {
                Button btn = this._buttons[product.Id];
                btn.interactable = !product.IsPurchased;
            }
        }

        #region Button callbacks

        public void OnBuyConsumable()
        {
            StartPurchase(DemoMain.ConsumableProductId);
        }

        public void OnBuyNonConsumable()
        {
            StartPurchase(DemoMain.NonConsumableProductId); 
        }

        public void OnBuySubscription()
        {
            StartPurchase(DemoMain.SubscriptionProductId);
        }

        public void OnRestorePurchases()
        {
            IAPManager.Instance.RestorePurchases();
        }

        /// <summary>
        /// Shows the popup for the first promo purchase that the manager reports as started, if
        /// there is one; any later entries are left as they are.
        /// </summary>
        public void CheckDelayedPromoPurchases()
        {
            IProduct product = IAPManager.Instance.GetStartedPromoPurchases().FirstOrDefault();
            if (product != null)
            {
                this._promoPopup.HandlePromoPurchase(product);
            }
            else
            {
                Debug.Log("No delayed promo purchases found");
            }
        }

        #endregion
        
        private void StartPurchase(string productId)
        {
            // First throws an InvalidOperationException if no product has this id.
            IProduct product = IAPManager.Instance.GetProducts().First(p => p.Id == productId);
            IAPManager.Instance.LaunchPurchase(product);
        }

        private void PurchaseCancelled(IProduct product)
        {
            Debug.Log("Purchase cancelled: " + product);
        }
        
        private void PurchaseFailed(IProduct product)
        {
            Debug.Log("Purchase failed: " + product);
        }

        private void PromoPurchaseStarted(IProduct product)
        {
            Debug.Log("Promo purchase received: " + product);
            this._promoPopup.HandlePromoPurchase(product);
        }

        private void PurchaseSucceeded(IProduct product)
        {
            Debug.Log("Purchase succeeded: " + product);
            this.UpdateButtons();
            
            // Forces a canvas update so that the changed button states are redrawn right away.
            Canvas.ForceUpdateCanvases();
        }
        
        /// <summary>
        /// Restoring a single product is only logged; the buttons are refreshed once the whole
        /// restore finishes, in RestoreSucceeded.
        /// </summary>
        private void PurchaseRestored(IProduct product)
        {
            Debug.Log("Purchase restored: " + product);
        }
        
        private void RestoreSucceeded()
        {
            Debug.Log("Restore finished");
            this.UpdateButtons();
        }
        
        private void RestoreFailed()
        {
            Debug.Log("Restore failed");
        }
    }
}
