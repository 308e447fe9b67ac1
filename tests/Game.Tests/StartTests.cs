using System;
using System.IO;
using System.Linq;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.UI;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.UI;
using Player;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class StartTests : IDisposable
    {
        private const int MaxFrames = 1500;
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", _dataPath);
        }

        public void Dispose()
        {
            GamePlayer.Stop();
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", null);
            if (Directory.Exists(_dataPath))
            {
                Directory.Delete(_dataPath, true);
            }
        }

        [Fact]
        public void StartReachesHubWithHudAndSaveAndSecondStartRestoresIt()
        {
            GameSaveController saves = StartUntilSavesLoaded();
            Assert.True(saves.NoSaves);
            RunUntilHubWithHud();
            GameState firstSave = saves.LastSave;
            Assert.True(File.Exists(Path.Combine(_dataPath, "GameSave.txt")));
            Assert.Contains(firstSave.PlayerState.PlayerQuests, q => q.QuestId == QuestIDs.QUEST1);
            GamePlayer.Stop();

            saves = StartUntilSavesLoaded();
            Assert.False(saves.NoSaves);
            Assert.Equal(firstSave.StateDateTime, saves.LastSave.StateDateTime);
            Assert.Equal(firstSave.PlayerState.CurrentLocation, saves.LastSave.PlayerState.CurrentLocation);
            RunUntilHubWithHud();
        }

        private static GameSaveController StartUntilSavesLoaded()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(() => Object.FindObjectOfType<GameSaveController>() != null, MaxFrames);
            var saves = Object.FindObjectOfType<GameSaveController>();
            Assert.NotNull(saves);
            return saves;
        }

        private void RunUntilHubWithHud()
        {
            GamePlayer.RunUntil(() => HudVisible() && File.Exists(Path.Combine(_dataPath, "GameSave.txt")), MaxFrames);
            Assert.Equal("LOC_Hub", SceneManager.GetActiveScene().name);
            Assert.True(HudVisible());
        }

        private static bool HudVisible()
        {
            var ui = Object.FindObjectOfType<UiController>();
            return ui != null && ui.OpenedWindows.Any(w => w.WindowId == WindowId.GameHUD && !w.IsWindowHided)
                   && ui.OpenedWindows.All(w => w.WindowId != WindowId.LoaderScreen);
        }
    }
}
