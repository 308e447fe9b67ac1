/*
 * Debug helpers. One copies the current save file and two stored preference strings into a new
 * timestamped folder under the persistent data path. The other checks whether a string
 * deserializes as a given type, logging and returning false for an empty string or any exception.
 */
using System;
using System.IO;
using System.Text;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using UnityEngine;

namespace DRARITEC.ElreVex
{
    public static class DebugTools
    {
        public static void UnloadPlayerDataToPersistent()
        {
            var date = DateTime.Now;
            // DateTime.ToString follows the current culture. Slashes and colons become single
            // underscores and spaces become double underscores, so a value like month/day/year
            // hour:minute:second becomes a usable folder name. Other separators a culture may use,
            // such as dots, are left in place.
            var dateStr = date.ToString().Replace("/", "_");

            dateStr = dateStr.Replace(":", "_");
            dateStr = dateStr.Replace(" ", "__");
            var path = Application.persistentDataPath + "/" + dateStr;

            Directory.CreateDirectory(path);

            //player save
            var playerSave = File.Exists(GameSaveController.SaveFilePath) ? File.ReadAllText(GameSaveController.SaveFilePath) : "";
            File.WriteAllText(path + "/PLAYER_SAVE_" + dateStr + ".txt", playerSave, Encoding.UTF8);
            //settings
            var playerSettings = PlayerPrefsKeys.ZPlayerPrefs.GetString(PlayerPrefKey.GameSettings);
            File.WriteAllText(path + "/GAME_SETTINGS_" + dateStr + ".txt", playerSettings, Encoding.UTF8);
            //energy
            var playerEnergy = PlayerPrefsKeys.ZPlayerPrefs.GetString(PlayerPrefKey.CharactersEnergy);
            File.WriteAllText(path + "/ENERGY_" + dateStr + ".txt", playerEnergy, Encoding.UTF8);
        }

        /// <summary>
        /// Returns false for a null or empty string before trying to deserialize.
        /// </summary>
        public static bool IsSerialized<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                Debug.LogError("GameSaves string can't be null!");

                return false;
            }

            try
            {
                // The result is discarded; only whether Unserialize throws decides the return
                // value.
                var save = JsonSerializer.Unserialize<T>(json);
                return true;
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);

                return false;
            }
        }
    }
}
