/*
 * Carries a product id and type; ToString renders them as a small JSON-like object with keys
 * product_id and product_type, the type written as its integer enum value.
 */
using System.Text;

namespace DRARITEC.Purchasing
{
    public struct ProductInfo
    {
        public string Id;
        public ProductType ProductType;

        public ProductInfo(string id, ProductType productType)
        {
            Id = id;
            ProductType = productType;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("\"product_id\":").Append("\"").Append(Id).Append("\",");
            sb.Append("\"product_type\":").Append((int) ProductType);
            sb.Append("}");
            return sb.ToString();
        }
    }
}
