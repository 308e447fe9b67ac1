 /*
  * Plain IProduct whose store fields are all set directly by its creator. Only Id and ProductType
  * are fixed at construction; everything else starts at its default until assigned.
  */
 namespace DRARITEC.Purchasing
{
    public class EditorProduct : IProduct
    {
        public EditorProduct(string id, ProductType productType)
        {
            Id = id;
            ProductType = productType;
        }

        public string Id { get; private set; }

        public bool CanBePurchased { get; set; }

        public bool IsPurchased { get; set; }

        public string LocalizedTitle { get; set; }

        public string LocalizedDescription { get; set; }

        public string LocalizedPrice { get; set; }

        public string Currency { get; set; }

        public float Price { get; set; }

        public string PurchaseToken { get; set; }

        public ProductType ProductType { get; private set; }
    }
}
