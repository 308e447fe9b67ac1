namespace DRARITEC.ElreVex.PlayerPrefsKeys
{
    /// <summary>
    /// Plain twin of the ZPlayerPrefs facade: PlayerPrefKey values stored unencrypted under
    /// key.ToString().
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// The enum member's name is the stored key, so renaming a PlayerPrefKey member loses
        /// access to its saved value.
        /// </summary>
        public static bool HasKey(PlayerPrefKey key)
        {
            return UnityEngine.PlayerPrefs.HasKey(key.ToString());
        }

        public static int GetInt(PlayerPrefKey key)
        {
            // Unity returns a default for a missing key. Use HasKey to tell a missing key from a
            // stored value.
            return UnityEngine.PlayerPrefs.GetInt(key.ToString());
        }

        public static void SetInt(PlayerPrefKey key, int value)
        {
            UnityEngine.PlayerPrefs.SetInt(key.ToString(), value);
        }

        public static string GetString(PlayerPrefKey key)
        {
            return UnityEngine.PlayerPrefs.GetString(key.ToString());
        }
    }
}
