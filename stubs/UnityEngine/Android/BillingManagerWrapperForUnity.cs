// Stands in for the billing library's BillingManagerWrapperForUnity: it answers from BillingService and calls
// the game's listener proxies back on the player loop, as the library does from the device's threads.
using System;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.Android
{
    public sealed class BillingManagerWrapperForUnity
    {
        private static readonly JsonSerializerOptions _json = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
        private readonly AndroidJavaProxy _listener;
        private static int _orderCount;
        private bool _destroyed;

        public BillingManagerWrapperForUnity(AndroidJavaProxy listener)
        {
            _listener = listener;
            Answer(_listener, "onBillingClientSetupFinished");
            QueryPurchases();
        }

        public void InitiatePurchaseFlow(string skuId, string billingType)
        {
            var answer = BillingService.PurchaseAnswer;
            if (answer == PurchaseAnswer.Pay && BillingService.OwnedPurchases.All(p => p.ProductId != skuId))
            {
                var order = ++_orderCount;
                BillingService.OwnedPurchases.Add(new StorePurchase
                {
                    OrderId = "GPA." + order.ToString("D4"),
                    PackageName = Application.identifier,
                    ProductId = skuId,
                    PurchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    Token = "token-" + order,
                    AutoRenewing = billingType == "subs"
                });
                QueryPurchases();
                return;
            }
            Answer(_listener, answer == PurchaseAnswer.Cancel ? "onUserCanceledPurchase" : "onPurchaseFailed");
        }

        public bool AreSubscriptionsSupported() => true;

        public void QueryPurchases()
        {
            Answer(_listener, "onPurchasesUpdated", JsonSerializer.Serialize(BillingService.OwnedPurchases, _json));
        }

        public void ConsumeAsync(string purchaseToken)
        {
            var consumed = BillingService.OwnedPurchases.RemoveAll(p => p.Token == purchaseToken) > 0;
            Answer(_listener, consumed ? "onConsumeFinished" : "onConsumeFailed", consumed ? new object[] { purchaseToken } : new object[0]);
        }

        // Every requested product is listed in the store, at 0.99 USD.
        public void QuerySkuDetailsAsync(string itemType, string skuListJson, AndroidJavaProxy listener)
        {
            var details = JsonSerializer.Deserialize<string[]>(skuListJson).Select(sku => new
            {
                productId = sku, type = itemType, price = "$0.99", price_amount_micros = 990000L,
                price_currency_code = "USD", title = sku, description = sku
            });
            Answer(listener, "onSkuDetailsSuccessfullyLoaded", JsonSerializer.Serialize(details));
        }

        public void Destroy()
        {
            _destroyed = true;
        }

        private void Answer(AndroidJavaProxy listener, string method, params object[] args)
        {
            MainLoopQueue.Post(() =>
            {
                if (!_destroyed)
                {
                    listener.Invoke(method, args);
                }
            });
        }
    }
}
