// Stands in for the Java class java.util.Locale: the device's default locale comes from the GAME_LOCALE
// setting ("hi_IN", "pt_BR"...; en_US when unset).
using System;

namespace UnityEngine.Android
{
    [JavaClass("java.util.Locale")]
    public sealed class Locale
    {
        private readonly string _language;
        private readonly string _country;

        private Locale(string tag)
        {
            var parts = tag.Split('_', '-');
            _language = parts[0].ToLowerInvariant();
            _country = parts.Length > 1 ? parts[1].ToUpperInvariant() : "";
        }

        public static Locale GetDefault()
        {
            var setting = Environment.GetEnvironmentVariable("GAME_LOCALE");
            return new Locale(string.IsNullOrWhiteSpace(setting) ? "en_US" : setting.Trim());
        }

        public string GetLanguage() => _language;

        public string GetCountry() => _country;
    }
}
