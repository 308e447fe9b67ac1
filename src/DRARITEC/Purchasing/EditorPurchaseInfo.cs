/*
 * Serializable pair of a product id and its product type.
 */
using System;

namespace DRARITEC.Purchasing
{
    [Serializable]
    public class EditorPurchaseInfo
    {
        public string Id;
        public ProductType ProductType;
    }
}
