/*
 * Stores user settings for music, sound, push notifications and languages in encrypted
 * preferences. On injection the controller loads the saved JSON. On first run it builds defaults
 * with everything on and the current Localization languages, then saves them. Either way it writes
 * the languages back into Localization and applies the audio flags to MasterAudio. Save and Load
 * run synchronously and call their callback right away.
 */
using System;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ElreVex.SoundLocalization;
using UnityDI;
using UnityEngine;
using UnityUi.Localization;

namespace DRARITEC.ElreVex.Core.Settings
{
    [Serializable]
    public class GameSettings
    {
        public bool IsMusicAvailable;
        public bool IsSoundAvailable;
        public bool IsPushNotificationEnable;
        public string TextLocalization;
        public string SoundLocalization;
    }
    
    public class GameSettingsController : IDependent, ISaveLoadSerializer<GameSettings>
    {
        /// <summary>
        /// Null until Load finds stored data or Init creates defaults.
        /// </summary>
        public GameSettings GameSettings { get; private set; }

        public void OnInjected()
        {
            Init();
        }


        private const string VoiceSoundGroup = "Voice";

        [Dependency]
        public SoundLocalizationManager SoundLocalizationManager { get; set; }

        /// <summary>
        /// On first run, GameSettings is still null after Load because nothing is stored, so
        /// defaults are created and saved at once.
        /// </summary>
        public void Init()
        {
            Load();
            if (GameSettings == null)
            {
                GameSettings = new GameSettings();
                GameSettings.IsPushNotificationEnable = true;
                GameSettings.IsMusicAvailable = true;
                GameSettings.IsSoundAvailable = true;
                GameSettings.TextLocalization = Localization.TextLanguage;
                GameSettings.SoundLocalization = Localization.SoundLanguage;

                Save();
            }
            // On first run these write back the same languages that were just read.
            Localization.TextLanguage = GameSettings.TextLocalization;
            Localization.SoundLanguage = GameSettings.SoundLocalization;

            RefreshSoundSettings();
        }

        public PlayerPrefKey SaveLoadKey => PlayerPrefKey.GameSettings;


        /// <summary>
        /// Flags are inverted into mute states: IsMusicAvailable false mutes playlists, and
        /// IsSoundAvailable false mutes the mixer.
        /// </summary>
        public void RefreshSoundSettings()
        {
            MasterAudio.PlaylistsMuted = !GameSettings.IsMusicAvailable;
            MasterAudio.MixerMuted = !GameSettings.IsSoundAvailable;
        }


        /// <summary>
        /// Writes the value under the settings key, then calls ZPlayerPrefs.Save to flush it.
        /// </summary>
        public void Save(Action onComplete = null)
        {
            var serialized = Serialize();
            PlayerPrefsKeys.ZPlayerPrefs.SetString(SaveLoadKey, serialized);
            ZPlayerPrefs.Save();
            onComplete?.Invoke();
        }

        /// <summary>
        /// With no stored string, a warning is logged and the current GameSettings is left
        /// unchanged.
        /// </summary>
        public void Load(Action onComplete = null)
        {
            string serialized = PlayerPrefsKeys.ZPlayerPrefs.GetString(SaveLoadKey);
            if (string.IsNullOrEmpty(serialized))
            {
                Debug.LogWarning("Serialized GameSettings is empty!");
            }
            else
            {
                GameSettings = Unserialize(serialized);
            }
            onComplete?.Invoke();
        }


        /// <summary>
        /// Uses the project JsonSerializer, so the stored string includes type names and camel-case
        /// keys.
        /// </summary>
        public string Serialize()
        {
            var serialized = JsonSerializer.Serialize(GameSettings);
            return serialized;
        }

        public GameSettings Unserialize(string json)
        {
            var data = JsonSerializer.Unserialize<GameSettings>(json);
            return data;
        }
    }
}
