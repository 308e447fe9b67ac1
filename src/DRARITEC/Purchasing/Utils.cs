/*
 * Maps product types to store SKU types. Consumable and NonConsumable both become Inap,
 * Subscription stays Subscription, and any other value throws ArgumentOutOfRangeException.
 */
using System;

namespace DRARITEC.Purchasing
{
    internal class Utils
    {
        public static SkuType ConvertToSkuType(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Consumable:
                case ProductType.NonConsumable:
                    return SkuType.Inap;
                case ProductType.Subscription:
                    return SkuType.Subscription;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
