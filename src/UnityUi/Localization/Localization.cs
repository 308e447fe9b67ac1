using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DRARITEC.Generic;
using UnityEngine;

namespace UnityUi.Localization
{
    /// <summary>
    /// The text table in Resources/Localization: a header row naming the languages, then one row per
    /// key with one column per language. A missing translation falls back to the first language,
    /// then to the key itself.
    /// </summary>
    public static class Localization
    {
        private const string TableName = "Localization";

        private static Dictionary<string, string[]> _dictionary;
        private static string[] _languages;
        private static string _textLanguage;
        private static string _soundLanguage;

        /// <summary>
        /// Cleared, the table is read again from Resources on the next lookup.
        /// </summary>
        public static bool localizationHasBeenSet;

        public static event Action ChangeTextLanguage;
        public static event Action ChangeSoundLanguage;

        public static Dictionary<string, string[]> dictionary
        {
            get
            {
                Load();
                return _dictionary;
            }
        }

        public static string[] KnownLanguages
        {
            get
            {
                Load();
                return _languages;
            }
        }

        public static string TextLanguage
        {
            get { return _textLanguage ?? KnownLanguages[0]; }
            set { _textLanguage = value; }
        }

        public static string SoundLanguage
        {
            get { return _soundLanguage ?? KnownLanguages[0]; }
            set { _soundLanguage = value; }
        }

        public static void SetTextLanguage(string language)
        {
            TextLanguage = language;
            ChangeTextLanguage?.Invoke();
        }

        public static void SetSoundLanguage(string language)
        {
            SoundLanguage = language;
            ChangeSoundLanguage?.Invoke();
        }

        public static string Get(string key)
        {
            return Find(key, TextLanguage);
        }

        public static string GetSound(string key)
        {
            return Find(key, SoundLanguage);
        }

        public static void UpdateLocalizationFile(byte[] bytes)
        {
            var table = CsvUtils.LoadTable(new StreamReader(new MemoryStream(bytes), Encoding.UTF8));
            _languages = table[0].Skip(1).ToArray();
            _dictionary = new Dictionary<string, string[]>();
            foreach (var row in table.Skip(1).Where(r => r[0].Length > 0))
            {
                _dictionary[row[0]] = row.Skip(1).ToArray();
            }
            localizationHasBeenSet = true;
        }

        private static void Load()
        {
            if (!localizationHasBeenSet)
            {
                UpdateLocalizationFile(Resources.Load<TextAsset>(TableName).bytes);
            }
        }

        private static string Find(string key, string language)
        {
            string[] values;
            if (key == null || !dictionary.TryGetValue(key, out values))
            {
                return key;
            }
            var index = Array.IndexOf(_languages, language);
            if (index >= 0 && index < values.Length && values[index].Length > 0)
            {
                return values[index];
            }
            return values.Length > 0 && values[0].Length > 0 ? values[0] : key;
        }
    }
}
