/*
 * Checks store purchases against a remote HTTP service using coroutines run on the IAPManager
 * singleton, so both public methods return at once and answer later through a callback. Ping
 * fetches a status endpoint and reports true only when the JSON reply has "success" true within
 * five seconds. ValidatePurchase posts the product's purchase token to an app- and
 * product-specific URL and reports true only when the reply has both "success" and "valid" true.
 * Transport errors, the ping timeout, an empty token and unparsable JSON all end in
 * callback(false).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DRARITEC.Purchasing;
using Newtonsoft.Json;
using UnityEngine;

namespace DRARITEC.Purchasing
{
    internal class PurchaseValidator
    {
        private const string RootUrl = "https://api-mobile.example";
        private const string PingUrl = RootUrl + "/api/ping";
        /// <summary>
        /// {0} is the app id given to the constructor and {1} the product id.
        /// </summary>
        private const string ValidationUrlTemplate = RootUrl + "/api/apps/{0}/products/{1}/transactions/validate";

        /// <summary>
        /// Applies to the ping only; the validation request is awaited without it.
        /// </summary>
        private const float DEFAULT_TIMEOUT_SECONDS = 5;

        private string _validationAppId;

        public PurchaseValidator(string validationAppId)
        {
            _validationAppId = validationAppId;
        }

        /// <summary>
        /// The coroutine runs on IAPManager.Instance, so the cast throws if that instance is not an
        /// IAPManager.
        /// </summary>
        public void Ping(Action<bool> callback)
        {
            ((IAPManager)IAPManager.Instance).StartCoroutine(PerformPing(callback));
        }

        public void ValidatePurchase(IProduct product, Action<bool> callback)
        {
            ((IAPManager)IAPManager.Instance).StartCoroutine(PerformValidation(product, callback));
        }

        private IEnumerator PerformPing(Action<bool> callback)
        {
            Debug.Log("Pinging...");

            float timeout = DEFAULT_TIMEOUT_SECONDS;
            WWW www = new WWW(PingUrl);

            // Counts down by frame time, e.g. at 60 fps about 300 frames pass before giving up; a
            // finished request ends the loop early.
            while (!www.isDone && timeout > 0)
            {
                timeout -= Time.deltaTime;
                yield return new WaitForEndOfFrame();
            }

            // After a timeout the request is left running and its result is never read.
            if (!www.isDone)
            {
                Debug.LogError("Ping failed: timeout!");
                callback(false);
                yield break;
            }

            if (www.error == null)
            {
                try
                {
                    // A reply that is not JSON, lacks "success" or holds a non-boolean there
                    // throws, is caught and ends in false.
                    var responseObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(www.text);

                    bool success = (bool) responseObject["success"];

                    if (success)
                    {
                        Debug.Log("Ping succeeded");
                        callback(true);
                        yield break;
                    }

                    // A reply with success false falls through to the final callback(false).
                    Debug.LogWarning("Ping failed: " + www.text);
                }
                catch (Exception e)
                {
                    Debug.LogError("Can't parse " + www.text + ": " + e);
                }
            }
            else
            {
                Debug.LogError("Ping failed: " + www.error);
            }

            callback(false);
        }

        private IEnumerator PerformValidation(IProduct product, Action<bool> callback)
        {
            var purchaseToken = product.PurchaseToken;

            Debug.Log("[IAP] Validating purchase: " + product.Id);

            // A null or empty token fails at once without any network request.
            if (string.IsNullOrEmpty(purchaseToken))
            {
                Debug.LogError("[IAP] Token is empty");
                callback(false);
                yield break;
            }

            var www = CreateWww(product.Id, purchaseToken);

            // Yielding the WWW resumes the coroutine when the request has finished.
            yield return www;

            if (www.error != null)
            {
                Debug.LogError("Error when validating purchase: " + www.error);
                callback(false);
                yield break;
            }

            var response = www.text;

            bool result = ParseResponse(product, response);
            Debug.Log("[IAP] TEMP result: " + result);
            callback(result);
            yield return null;
        }

        /// <summary>
        /// A missing "valid" counts as invalid; a failure reply without "error_msg" throws inside
        /// the try and is logged as a parse error, still returning false.
        /// </summary>
        private bool ParseResponse(IProduct product, string response)
        {
            try
            {
                Debug.Log("[DEBUG] Response: " + response + " for " + product.Id);

                var responseObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);

                bool success = (bool) responseObject["success"];
                bool valid = responseObject.ContainsKey("valid") ? (bool) responseObject["valid"] : false;

                if (success && valid)
                {
                    Debug.Log("[IAP] Purchase valid: " + product.Id);
                    return true;
                }
                
                if(success && !valid)
                {
                    Debug.LogError("[IAP] Transaction is not valid: " + responseObject["error_msg"]);
                }
                else if (!success)
                {
                    Debug.LogError("[IAP] Server can't validate transaction: " + responseObject["error_msg"]);
				}
				
				return false;
            }
            catch (Exception e)
            {
                Debug.LogError("Can't parse response: " + e);
                return false;
            }
        }
        private WWW CreateWww(string storeSpecificId, string purchaseToken)
        {
            string url = string.Format(ValidationUrlTemplate, _validationAppId, storeSpecificId);
            // Surrounding double quotes are trimmed from the token first, e.g. "\"abc\"" becomes
            // {"purchase_token":"abc"}.
            var jsonStr = string.Format("{{\"purchase_token\":\"{0}\"}}", purchaseToken.Trim('"'));

            Debug.Log("[DEBUG] Posting to URL " + url);
            var headers = new Dictionary<string, string>
            {
                { "Content-Type", "application/json" },
            };

            var encoding = new UTF8Encoding();
            // Supplying a body makes WWW send a POST rather than a GET.
            var www = new WWW(url, encoding.GetBytes(jsonStr), headers);
            return www;
        }

        /// <summary>
        /// Digs the token out of a receipt nested three JSON levels deep (Payload, then json, then
        /// purchaseToken); re-serializing wraps a string token in quotes, which CreateWww trims
        /// off.
        /// </summary>
        private string GetPurchaseToken(string json)
        {
            var dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            var innerDictionary =
                JsonConvert.DeserializeObject<Dictionary<string, object>>(dictionary["Payload"].ToString());
            var response =
                JsonConvert.DeserializeObject<Dictionary<string, object>>(innerDictionary["json"].ToString());

            return JsonConvert.SerializeObject(response["purchaseToken"]);
        }
    }
}
