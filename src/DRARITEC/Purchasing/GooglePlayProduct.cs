/*
 * Combines a product's static ProductInfo with its store details and its current purchase receipt.
 * Purchase state comes from whether the receipt is set, and display values come from the store
 * details.
 */
namespace DRARITEC.Purchasing
{
    using System.Text;
    using UnityEngine;

    internal class GooglePlayProduct : IProduct
    {
        private readonly ProductInfo _productInfo;
        private readonly ReceiptValidator _receiptValidator;

        /// <summary>
        /// Null means not purchased. UpdateReceipt sets it, and only Consume on a consumable clears
        /// it.
        /// </summary>
        private Purchase _receipt;

        //Must be updated from store via BillingClient
        private SkuDetails _skuDetails;

        public GooglePlayProduct(ProductInfo productInfo, ReceiptValidator receiptValidator)
        {
            _productInfo = productInfo;
            _receiptValidator = receiptValidator;
        }

        public void UpdateReceipt(Purchase purchase)
        {
            _receipt = purchase;
        }

        public void UpdateProductDetails(SkuDetails skuDetail)
        {
            _skuDetails = skuDetail;
        }

        public string Id => _productInfo.Id;

        public ProductType ProductType => _productInfo.ProductType;

        /// <summary>
        /// A product can be bought only after store details have arrived and while it holds no
        /// receipt.
        /// </summary>
        public bool CanBePurchased => _skuDetails != null && _receipt == null && !IsPurchased;

        public bool IsPurchased => _receipt != null;

        public string LocalizedTitle => _skuDetails?.Title;

        public string LocalizedDescription => _skuDetails?.Description;

        public string LocalizedPrice => _skuDetails?.Price;

        public string Currency => _skuDetails?.PriceCurrencyCode;

        /// <summary>
        /// Returns the raw micro-unit amount as a float, so a price of 1.99 reads as 1990000; -1
        /// means there are no store details yet.
        /// </summary>
        public float Price => _skuDetails?.PriceAmountMicros ?? -1;

        public string PurchaseToken => _receipt?.Token;

        public Purchase Purchase => _receipt;

        public SkuDetails SkuDetails => _skuDetails;

        public bool CanBeConsumed()
        {
            // Needs a receipt that carries a token and a Consumable type. Consuming clears the
            // receipt, so IsPurchased turns false and the product can be bought again.
            return _receipt != null && PurchaseToken != null && ProductType == ProductType.Consumable;
        }

        /// <summary>
        /// Only the local receipt is dropped; a non-consumable logs a warning and keeps its
        /// receipt.
        /// </summary>
        public void Consume()
        {
            if (ProductType != ProductType.Consumable)
            {
                Debug.LogWarning($"[IAP] trying to consume non consumable product: {this}");

                return;
            }

            _receipt = null;
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine($"Id: {Id}");
            stringBuilder.AppendLine($"Can be purchased: {CanBePurchased}");
            stringBuilder.AppendLine($"Is purchased: {IsPurchased}");
            stringBuilder.AppendLine($"Localized title: {LocalizedTitle}");
            stringBuilder.AppendLine($"Localized description: {LocalizedDescription}");
            stringBuilder.AppendLine($"Localized price: {LocalizedPrice}");
            stringBuilder.AppendLine($"Currency: {Currency}");
            stringBuilder.AppendLine($"Price: {Price}");
            stringBuilder.AppendLine($"ProductType: {ProductType}");
            stringBuilder.AppendLine($"PurchaseToken: {PurchaseToken}");

            return stringBuilder.ToString();
        }
    }
}
