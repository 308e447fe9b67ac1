/*
 * A serializable record linking a store product identifier to a game entity, product type and
 * discount flag.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.Purchasing;

namespace DRARITEC.ElreVex.Purchasing
{
    [Serializable]
    public class InAppInfo
    {
        public EntityIDs PurchaseEntity;
        public string PurchaseIdendificator;
        public ProductType ProductType;
        public bool IsDiscount;
    }
}
