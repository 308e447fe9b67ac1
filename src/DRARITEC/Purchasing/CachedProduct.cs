/*
 * Holds a product's id and type and forwards its store details to an optional NativeProduct. While
 * no native product is attached, the text properties return null, Price returns 0 and
 * CanBePurchased returns false. IsPurchased combines a locally set flag with the native product's
 * own state.
 */
using System.Text;

namespace DRARITEC.Purchasing
{
    internal class CachedProduct : IProduct
    {
        private bool _isPurchased;

        public CachedProduct(string productId, ProductType productType)
        {
            Id = productId;
            ProductType = productType;
        }

        public IProduct NativeProduct { get; set; }

        public string Id { get; private set; }

        public bool CanBePurchased
        {
            get { return NativeProduct == null ? false : NativeProduct.CanBePurchased; }
        }

        public bool IsPurchased
        {
            // With a native product attached, the result is true only when both flags are true, so
            // a local true with a native false gives false. Without one, the local flag alone
            // decides.
            get { return NativeProduct == null ? _isPurchased : (_isPurchased & NativeProduct.IsPurchased); }
            set { _isPurchased = value; }
        }

        public string LocalizedTitle
        {
            get { return NativeProduct == null ? null : NativeProduct.LocalizedTitle; }
        }

        public string LocalizedDescription
        {
            get { return NativeProduct == null ? null : NativeProduct.LocalizedDescription; }
        }

        public string LocalizedPrice
        {
            get { return NativeProduct == null ? null : NativeProduct.LocalizedPrice; }
        }

        public string Currency
        {
            get { return NativeProduct == null ? null : NativeProduct.Currency; }
        }

        public float Price
        {
            get { return NativeProduct == null ? 0 : NativeProduct.Price; }

        }

        public string PurchaseToken
        {
            get { return NativeProduct == null ? null : NativeProduct.PurchaseToken; }
        }

        public ProductType ProductType { get; private set; }

        public override string ToString()
        {
            var itemInfoBuilder = new StringBuilder();
            itemInfoBuilder
                .Append("ProductId:").AppendLine(Id)
                .Append("Title:").AppendLine(LocalizedTitle)
                .Append("Description:").AppendLine(LocalizedDescription)
                .Append("LocalPrice:").AppendLine(LocalizedPrice)
                .Append("Receipt:").AppendLine(string.IsNullOrEmpty(PurchaseToken) ? "NO" : "YES")
                .Append("Is purchased:").AppendLine(IsPurchased.ToString())
                .Append("Can be purchased:").AppendLine(CanBePurchased.ToString());

            return itemInfoBuilder.ToString();
        }
    }
}
