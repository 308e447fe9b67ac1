/*
 * A static facade that holds no state of its own and forwards every call to the global
 * ZPlayerPrefs class with the same arguments. Each method comes in two forms: one takes a raw
 * string key, the other takes a PlayerPrefKey enum value and turns it into a string with
 * ToString(). Both forms reach the same stored entries, so code using either form sees the same
 * data.
 */
using UnityEngine;

namespace DRARITEC.ElreVex.PlayerPrefsKeys
{
    public static class ZPlayerPrefs {
        #region Encrypted variant
        /// <summary>
        /// There is no backing field here: both accessors read and write the global class's flag,
        /// so setting it through either class changes it for both.
        /// </summary>
        public static bool useSecure
        {
            get
            {
                return global::ZPlayerPrefs.useSecure;
            }
            set
            {
                global::ZPlayerPrefs.useSecure = value;
            }
        }

        public static float GetFloat(string key)
        {
            return global::ZPlayerPrefs.GetFloat(key);
        }

        /// <summary>
        /// isDecrypt defaults to true and is passed through unchanged, as is defaultValue.
        /// </summary>
        public static float GetFloat(string key, float defaultValue, bool isDecrypt = true)
        {
            return global::ZPlayerPrefs.GetFloat(key, defaultValue, isDecrypt);
        }

        public static int GetInt(string key)
        {
            return global::ZPlayerPrefs.GetInt(key);
        }

        public static int GetInt(string key, int defaultValue, bool isDecrypt = true)
        {
            return global::ZPlayerPrefs.GetInt(key, defaultValue, isDecrypt);
        }

        public static string GetString(string key)
        {
            return global::ZPlayerPrefs.GetString(key);
        }

        /// <summary>
        /// Passed straight through; what sets GetRowString apart from GetString is decided entirely
        /// by the global class.
        /// </summary>
        public static string GetRowString(string key)
        {
            return global::ZPlayerPrefs.GetRowString(key);
        }

        public static string GetString(string key, string defaultValue)
        {
            return global::ZPlayerPrefs.GetString(key, defaultValue);
        }

        public static string GetRowString(string key, string defaultValue)
        {
            return global::ZPlayerPrefs.GetRowString(key, defaultValue);
        }

        public static bool HasKey(string key)
        {
            return global::ZPlayerPrefs.HasKey(key);
        }

        public static void SetFloat(string key, float value)
        {
            global::ZPlayerPrefs.SetFloat(key, value);
        }

        public static void SetInt(string key, int value)
        {
            global::ZPlayerPrefs.SetInt(key, value);
        }

        public static void SetString(string key, string value)
        {
            global::ZPlayerPrefs.SetString(key, value);
        }

        public static void DeleteKey(string key)
        {
            global::ZPlayerPrefs.DeleteKey(key);
        }

        /// <summary>
        /// Enum overloads use key.ToString(), which yields the member's name, so
        /// PlayerPrefKey.PurchaseLeo is stored under "PurchaseLeo". Renaming an enum member
        /// therefore changes the stored key, and values saved under the old name are no longer
        /// found through it.
        /// </summary>
        public static float GetFloat(PlayerPrefKey key)
        {
            return global::ZPlayerPrefs.GetFloat(key.ToString());
        }

        /// <summary>
        /// Same as the string overload after the enum name is taken as the key; the default and the
        /// decrypt flag are forwarded as given.
        /// </summary>
        public static float GetFloat(PlayerPrefKey key, float defaultValue, bool isDecrypt = true)
        {
            return global::ZPlayerPrefs.GetFloat(key.ToString(), defaultValue, isDecrypt);
        }

        public static int GetInt(PlayerPrefKey key)
        {
            return global::ZPlayerPrefs.GetInt(key.ToString());
        }

        public static int GetInt(PlayerPrefKey key, int defaultValue, bool isDecrypt = true)
        {
            return global::ZPlayerPrefs.GetInt(key.ToString(), defaultValue, isDecrypt);
        }

        public static string GetString(PlayerPrefKey key)
        {
            return global::ZPlayerPrefs.GetString(key.ToString());
        }

        /// <summary>
        /// Reads the entry named after the enum member, through the global GetRowString.
        /// </summary>
        public static string GetRowString(PlayerPrefKey key)
        {
            return global::ZPlayerPrefs.GetRowString(key.ToString());
        }

        public static string GetString(PlayerPrefKey key, string defaultValue)
        {
            return global::ZPlayerPrefs.GetString(key.ToString(), defaultValue);
        }

        public static string GetRowString(PlayerPrefKey key, string defaultValue)
        {
            return global::ZPlayerPrefs.GetRowString(key.ToString(), defaultValue);
        }

        public static bool HasKey(PlayerPrefKey key)
        {
            return global::ZPlayerPrefs.HasKey(key.ToString());
        }

        public static void SetFloat(PlayerPrefKey key, float value)
        {
            global::ZPlayerPrefs.SetFloat(key.ToString(), value);
        }

        public static void SetInt(PlayerPrefKey key, int value)
        {
            global::ZPlayerPrefs.SetInt(key.ToString(), value);
        }

        public static void SetString(PlayerPrefKey key, string value)
        {
            global::ZPlayerPrefs.SetString(key.ToString(), value);
        }

        public static void DeleteKey(PlayerPrefKey key)
        {
            global::ZPlayerPrefs.DeleteKey(key.ToString());
        }

        /// <summary>
        /// Forwards to the global DeleteAll, so whatever it clears is cleared for both string and
        /// enum keys.
        /// </summary>
        public static void DeleteAll()
        {
            global::ZPlayerPrefs.DeleteAll();
        }

        public static void Save()
        {
            global::ZPlayerPrefs.Save();
        }

        /// <summary>
        /// The password and salt are handed to the global class unchanged.
        /// </summary>
        public static void Initialize(string newPassword, string newSalt)
        {
            global::ZPlayerPrefs.Initialize(newPassword, newSalt);
        }
        #endregion
    }
}
