/*
 * Declares a read-only product: id, purchasability and purchased flags, localized texts and price,
 * currency, a float Price, a purchase token and a ProductType.
 */
namespace DRARITEC.Purchasing
{
    public interface IProduct
    {
        string Id { get; }
        bool CanBePurchased { get; }
        bool IsPurchased { get; }
        string LocalizedTitle { get; }
        string LocalizedDescription { get; }
        string LocalizedPrice { get; }
        string Currency { get; }
        float Price { get; }
        string PurchaseToken { get; }
        ProductType ProductType { get; }
    }
}
