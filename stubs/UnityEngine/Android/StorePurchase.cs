// A purchase as the billing library reports it (the Play billing Purchase fields, camelCase in its JSON).
namespace UnityEngine.Android
{
    public sealed class StorePurchase
    {
        public string OrderId { get; set; }
        public string PackageName { get; set; }
        public string ProductId { get; set; }
        public long PurchaseTime { get; set; }
        public string Token { get; set; }
        public bool AutoRenewing { get; set; }
        public string Signature { get; set; }
    }
}
