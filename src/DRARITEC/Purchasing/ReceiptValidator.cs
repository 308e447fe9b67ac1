/*
 * Decides whether a subscription purchase is still active. It converts the purchase time from Unix
 * milliseconds to UTC, adds the SKU's ISO 8601 subscription period and compares the result with
 * the time provider's current time. A missing product or purchase counts as invalid.
 */
using System;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    internal class ReceiptValidator
    {
        private readonly ITimeProvider _timeProvider;

        public ReceiptValidator(ITimeProvider timeProvider)
        {
            _timeProvider = timeProvider;
        }

        public bool IsReceiptValid(GooglePlayProduct product)
        {
            if (product == null)
            {
                return false;
            }

            if (product.Purchase == null)
            {
                return false;
            }

            var purchaseDate = FromUnixTime(product.Purchase.PurchaseTime);
            // SkuDetails must be set whenever Purchase is, because its period is read here without
            // a null check.
            var expirationDate = CalculateExpirationDate(purchaseDate, product.SkuDetails.SubscriptionPeriod);

            Debug.Log($"[IAP] Expiration date: {expirationDate}. Now: {DateTime.UtcNow}");

            // Strictly later than now is valid, so an expiration equal to the current instant is
            // invalid.
            if (expirationDate > _timeProvider.GetUtcNow())
            {
                return true;
            }

            return false;
        }

        private DateTime CalculateExpirationDate(DateTime purchaseDate, string skuDetailsSubscriptionPeriod)
        {
            // Only these five periods are recognised. AddMonths clamps to the last day of a
            // shorter month, so a month added to a 31st can land on the 28th, 29th or 30th.
            switch (skuDetailsSubscriptionPeriod)
            {
                case "P1W":
                    return purchaseDate.AddDays(7);

                case "P1M":
                    return purchaseDate.AddMonths(1);

                case "P3M":
                    return purchaseDate.AddMonths(3);

                case "P6M":
                    return purchaseDate.AddMonths(6);

                case "P1Y":
                    return purchaseDate.AddYears(1);

                default:
                    Debug.Log($"[IAP] Unexpected subscription period: {skuDetailsSubscriptionPeriod}");
                    break;
            }

            // For an unrecognised period the expiration equals the purchase time, which is valid
            // only if that time is still in the future.
            return purchaseDate;
        }

        private static DateTime FromUnixTime(long unixTime)
        {
            // PurchaseTime is read as milliseconds since the Unix epoch in UTC.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(unixTime);
        }

        public static long ToUnixTime(DateTime date)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The inverse of FromUnixTime. Convert.ToInt64 rounds any fractional millisecond to
            // the nearest whole one.
            return Convert.ToInt64((date - epoch).TotalMilliseconds);
        }
    }
}
