using System;
using System.IO;
using System.Linq;
using DRARITEC.ElreVex.UI;
using DRARITEC.UI;
using Player;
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
        /// The GameHUD is up and the loader screen gone: a location is fully loaded.
        /// </summary>
        protected static bool HudShown()
        {
            var ui = Object.FindObjectOfType<UiController>();
            return ui != null && ui.OpenedWindows.Any(w => w.WindowId == WindowId.GameHUD && !w.IsWindowHided)
                   && ui.OpenedWindows.All(w => w.WindowId != WindowId.LoaderScreen);
        }
    }
}
