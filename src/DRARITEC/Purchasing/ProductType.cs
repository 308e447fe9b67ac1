/*
 * Numbers start at 1, so default(ProductType), which is 0, matches no named member.
 */
namespace DRARITEC.Purchasing
{ 
    public enum ProductType
    {
        Consumable = 1,
        NonConsumable = 2,
        Subscription = 3
    } 
}
