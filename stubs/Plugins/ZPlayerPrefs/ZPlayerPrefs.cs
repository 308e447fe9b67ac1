// Stands in for the ZPlayerPrefs plug-in: PlayerPrefs whose keys and values are stored AES-encrypted (with the
// password and salt given to Initialize) while useSecure is on, and stored plainly otherwise.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    private static byte[] _key;
    private static byte[] _iv;

    public static bool useSecure = true;

    static ZPlayerPrefs()
    {
        Initialize("ZPlayerPrefs", "ZPlayerPrefsSalt");
    }

    public static void Initialize(string newPassword, string newSalt)
    {
        byte[] bytes = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(newPassword), Encoding.UTF8.GetBytes(newSalt), 1000,
            HashAlgorithmName.SHA256, 48);
        _key = bytes[..32];
        _iv = bytes[32..];
    }

    public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture), () => PlayerPrefs.SetInt(key, value));

    public static void SetFloat(string key, float value)
        => Set(key, value.ToString("R", CultureInfo.InvariantCulture), () => PlayerPrefs.SetFloat(key, value));

    public static void SetString(string key, string value) => Set(key, value, () => PlayerPrefs.SetString(key, value));

    public static int GetInt(string key) => GetInt(key, 0);

    public static int GetInt(string key, int defaultValue, bool isDecrypt = true)
    {
        string stored = GetSecure(key, isDecrypt);
        return stored == null ? PlayerPrefs.GetInt(key, defaultValue)
            : int.TryParse(stored, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
    }

    public static float GetFloat(string key) => GetFloat(key, 0f);

    public static float GetFloat(string key, float defaultValue, bool isDecrypt = true)
    {
        string stored = GetSecure(key, isDecrypt);
        return stored == null ? PlayerPrefs.GetFloat(key, defaultValue)
            : float.TryParse(stored, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
    }

    public static string GetString(string key) => GetString(key, "");

    public static string GetString(string key, string defaultValue) => GetSecure(key, true) ?? PlayerPrefs.GetString(key, defaultValue);

    // The entry under the plain key, as stored, without decrypting.
    public static string GetRowString(string key) => GetRowString(key, "");

    public static string GetRowString(string key, string defaultValue) => PlayerPrefs.GetString(key, defaultValue);

    public static bool HasKey(string key) => PlayerPrefs.HasKey(useSecure ? Encrypt(key) : key);

    public static void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(Encrypt(key));
        PlayerPrefs.DeleteKey(key);
    }

    public static void DeleteAll() => PlayerPrefs.DeleteAll();

    public static void Save() => PlayerPrefs.Save();

    private static void Set(string key, string secureValue, Action setPlain)
    {
        if (useSecure)
        {
            PlayerPrefs.SetString(Encrypt(key), Encrypt(secureValue));
        }
        else
        {
            setPlain();
        }
    }

    // The decrypted value when it is read securely and stored; null sends the reader to the plain entry.
    private static string GetSecure(string key, bool isDecrypt)
    {
        string secureKey = Encrypt(key);
        if (!useSecure || !isDecrypt || !PlayerPrefs.HasKey(secureKey))
        {
            return null;
        }
        try
        {
            using (Aes aes = Create())
            {
                return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(PlayerPrefs.GetString(secureKey)), _iv));
            }
        }
        catch (Exception e) when (e is FormatException || e is CryptographicException)
        {
            Debug.LogWarning($"ZPlayerPrefs: can't decrypt the value of {key}");
            return null;
        }
    }

    private static string Encrypt(string text)
    {
        using (Aes aes = Create())
        {
            return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), _iv));
        }
    }

    private static Aes Create()
    {
        Aes aes = Aes.Create();
        aes.Key = _key;
        return aes;
    }
}
