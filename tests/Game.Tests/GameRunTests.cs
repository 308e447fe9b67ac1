using System;
using System.IO;
using System.Linq;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.UI;
using DRARITEC.UI;
using Player;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// Base of the tests that start the game through the Player: each test gets its own data folder, removed again
    /// when the test ends.
    /// </summary>
    public abstract class GameRunTests : IDisposable
    {
        protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        protected GameRunTests()
        {
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", DataPath);
        }

        public void Dispose()
        {
            GamePlayer.Stop();
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", null);
            Environment.SetEnvironmentVariable("GAME_HOSTS", null);
            if (Directory.Exists(DataPath))
            {
                Directory.Delete(DataPath, true);
            }
        }

        /// <summary>
        /// Starts the game through the Player and runs until its first location shows the HUD.
        /// </summary>
        protected static void StartUntilHud()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(HudShown, 1500);
            Assert.True(HudShown());
        }

        /// <summary>
        /// Starts the game through the Player and runs until the save controller has loaded the saves.
        /// </summary>
        protected static GameSaveController StartUntilSavesLoaded()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(() => Object.FindObjectOfType<GameSaveController>() != null, 1500);
            var saves = Object.FindObjectOfType<GameSaveController>();
            Assert.NotNull(saves);
            return saves;
        }

        /// <summary>
        /// The GameHUD is up and the loader screen gone: a location is fully loaded.
        /// </summary>
        protected static bool HudShown()
        {
            var ui = Object.FindObjectOfType<UiController>();
            return ui != null && ui.OpenedWindows.Any(w => w.WindowId == WindowId.GameHUD && !w.IsWindowHided)
                   && ui.OpenedWindows.All(w => w.WindowId != WindowId.LoaderScreen);
        }

        /// <summary>
        /// That location's scene is the active one and shows the HUD.
        /// </summary>
        protected static bool LocationShown(string scene) => SceneManager.GetActiveScene().name == scene && HudShown();
    }
}
