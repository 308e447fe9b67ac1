/*
 * Chooses the language for text and sound once, in Awake, and stores it in
 * Localization.TextLanguage and Localization.SoundLanguage. It starts from Unity's system language
 * name and then refines it using the country and language codes of the Android default
 * java.util.Locale. Each helper fetches that Locale afresh through Java interop. A name that is
 * not listed in Localization.KnownLanguages falls back to English.
 */
using System.Linq;
using UnityEngine;

namespace UnityUi.Localization
{
    public class LocalizationInitializer : MonoBehaviour
    {
        public LocalizationInitializer()
        {
        }

        bool IsBrazil()
        {
            var localeClass = new AndroidJavaClass("java.util.Locale");
            var locale = localeClass.CallStatic<AndroidJavaObject>("getDefault");
            return locale.Call<string>("getCountry") == "BR";
        }

        bool IsHindi()
        {
            var localeClass = new AndroidJavaClass("java.util.Locale");
            var locale = localeClass.CallStatic<AndroidJavaObject>("getDefault");
            return locale.Call<string>("getCountry") == "IN" && locale.Call<string>("getLanguage") == "hi";
        }

        bool IsMalay()
        {
            var localeClass = new AndroidJavaClass("java.util.Locale");
            var locale = localeClass.CallStatic<AndroidJavaObject>("getDefault");
            return locale.Call<string>("getCountry") == "MY" && locale.Call<string>("getLanguage") == "ms";
        }

        /// <summary>
        /// This always returns false, so the Chinese branch below always yields "Chinese
        /// (Simplified)".
        /// </summary>
        bool NoSimplifiedChinese()
        {
            return false;
        }

        // see https://developer.android.com/reference/java/util/Locale#public-constructors
        bool IsFilipino()
        {
            var localeClass = new AndroidJavaClass("java.util.Locale");
            var locale = localeClass.CallStatic<AndroidJavaObject>("getDefault");
            return locale.Call<string>("getCountry") == "PH" && locale.Call<string>("getLanguage") == "fil";
        }

        public void Awake()
        {
            var language = Application.systemLanguage.ToString();
            print("Current system language is " + language);

            var localeClass = new AndroidJavaClass("java.util.Locale");
            var locale = localeClass.CallStatic<AndroidJavaObject>("getDefault");
            Debug.Log("Country: " + locale.Call<string>("getCountry"));
            Debug.Log("Language: " + locale.Call<string>("getLanguage"));

            // The Hindi and Malay checks run only when Unity reports Unknown, so a system language
            // Unity already recognises is never replaced by them.
            if (language == "Unknown")
            {
                if (IsHindi())
                {
                    language = "Hindi";
                }
                else if (IsMalay())
                {
                    language = "Malay";
                }
            }

            // The Filipino check runs whatever the system language is, so a PH/fil locale
            // overrides any value chosen above.
            if (IsFilipino())
            {
                language = "Filipino";
            }

            if (language == "Chinese" || language == "ChineseSimplified")
            {
                if (NoSimplifiedChinese())
                {
                    language = "English";
                }
                else
                {
                    language = "Chinese (Simplified)";
                }
            }

            // For example, Portuguese with country "PT" becomes English, while Portuguese with
            // "BR" stays Portuguese.
            if (language == "Portuguese" && !IsBrazil())
            {
                language = "English";
            }

            // The match is exact string equality, so a value such as "Chinese (Simplified)" must
            // appear verbatim in KnownLanguages or English is used.
            if (Localization.KnownLanguages.Any(l => l == language))
            {
                Localization.TextLanguage = language;
                Localization.SoundLanguage = language;
            }
            else
            {
                Localization.TextLanguage = "English";
                Localization.SoundLanguage = "English";
            }
        }
    }
}
