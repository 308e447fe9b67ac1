/*
 * Keeps one GooglePlayProduct per product id, all sharing one ReceiptValidator, and updates them
 * by id from store purchase lists and SKU details. Consuming finds a product by its purchase token
 * and clears its receipt. Receipts can also be written to PlayerPrefs as one string of id#json
 * pairs, each ending in @, and parsed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    internal class GooglePlayPurchaseStorage
    {
        /// <summary>
        /// The PlayerPrefs key under which SaveReceipts writes and LoadReceipts reads the receipt
        /// string.
        /// </summary>
        private const string ReceiptsKey = "FFCE20FC-45AF-41D9-BEDE-B9415BE01A13-RCPK";
        private const string PairDelimiter = "@";
        private const string KeyValueDelimiter = "#";

        private readonly Dictionary<string, GooglePlayProduct> _products =
            new Dictionary<string, GooglePlayProduct>();

        public GooglePlayPurchaseStorage(IEnumerable<ProductInfo> productInfos, ITimeProvider timeProvider)
        {
            var receiptValidator = new ReceiptValidator(timeProvider);

            foreach (var info in productInfos)
            {
                try
                {
                    // Dictionary.Add throws on a repeated id, so the first ProductInfo with an id
                    // is kept and later duplicates are logged and dropped.
                    _products.Add(info.Id, new GooglePlayProduct(info, receiptValidator));
                }
                catch (ArgumentException)
                {
                    Debug.LogError("[IAP] An product with the same key already exists, skipping");
                }
            }
        }

        private void LoadReceipts()
        {
            if (!PlayerPrefs.HasKey(ReceiptsKey))
            {
                return;
            }

            var storedReceipts = PlayerPrefs.GetString(ReceiptsKey);
            Debug.Log("[IAP] Loading receipts");

            // A saved string such as "a#{...}@b#{...}@" splits into two pairs; RemoveEmptyEntries
            // drops the empty piece after the last @.
            var receiptPairs = storedReceipts.Split(new[] { PairDelimiter }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var stringPair in receiptPairs)
            {
                var tokens = stringPair.Split(new[] { KeyValueDelimiter }, StringSplitOptions.None);

                var product = _products.Values.FirstOrDefault(p => p.Id == tokens[0]);

                // Ids that match no product are skipped, and the second token is parsed back into
                // a Purchase from its JSON.
                product?.UpdateReceipt(new Purchase(tokens[1]));
            }
        }

        private void SaveReceipts()
        {
            var builder = new StringBuilder();

            foreach (var product in _products.Values)
            {
                if (product.Purchase == null)
                {
                    continue;
                }

                // Only purchased products are written, each one followed by @, so storage with no
                // receipts saves an empty string.
                builder.Append(product.Id).Append(KeyValueDelimiter).Append(product.Purchase.GetJsonPresentation())
                    .Append(PairDelimiter);
            }

            Debug.Log("[IAP] Saving receipts");
            PlayerPrefs.SetString(ReceiptsKey, builder.ToString());
            // Writes PlayerPrefs to disk now instead of waiting for the application to quit.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Receipts are only set here and never cleared, so a product missing from the update keeps
        /// its old receipt, and a later purchase for the same id replaces an earlier one.
        /// </summary>
        public void OnPurchasesUpdated(IEnumerable<Purchase> purchases)
        {
            foreach (var purchase in purchases)
            {
                var id = purchase.ProductId;

                if (_products.ContainsKey(id))
                {
                    _products[id].UpdateReceipt(purchase);
                }
                else
                {
                    Debug.LogWarning($"[IAP] can not find product with Id: {id}");
                }
            }
        }

        public void OnProductDetailsUpdated(IEnumerable<SkuDetails> skuDetails)
        {
            foreach (var skuDetail in skuDetails)
            {
                var id = skuDetail.ProductId;

                if (_products.ContainsKey(id))
                {
                    _products[id].UpdateProductDetails(skuDetail);
                }
                else
                {
                    Debug.LogWarning($"[IAP] can not find product with Id: {id}");
                }
            }
        }

        /// <summary>
        /// Calls Consume on the first product whose token equals the given one and returns it, or
        /// returns null when no product matches.
        /// </summary>
        public IProduct ConsumeAndReturnProduct(string token)
        {
            var product = _products.Values.FirstOrDefault(p => p.PurchaseToken == token);
            if (product == null)
            {
                Debug.LogWarning("[IAP] can not find product to consume in storage");

                return null;
            }

            product.Consume();
            return product;
        }

        public IEnumerable<GooglePlayProduct> GetProducts()
        {
            // This is the dictionary's live value collection, not a copy.
            return _products.Values;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();

            foreach (var it in _products)
            {
                builder.AppendLine($"Id: {it.Value.Id}. Purchased: {it.Value.IsPurchased}");
            }

            // The leading newline puts the listing on its own line when it is appended to a log
            // message.
            return $"{Environment.NewLine}{builder}";
        }
    }
}
