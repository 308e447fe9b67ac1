using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.Quests;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.UI;
using Player;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// QUEST1 runs in the hub from the first start: Feofan's greeting in the dialog window, a wait for a tap on him,
    /// the saved stage with his thanks, and after a restart the quest resumes at that stage and finishes.
    /// </summary>
    public class QuestRunTests : GameRunTests
    {
        /// <summary>
        /// Hierarchy path used by the touch command to reach Feofan.
        /// </summary>
        private const string Feofan = "SCENE/Entities/Feofan(Clone)";

        [Fact]
        public void QuestWaitsForTheTouchSavesItsStageAndResumesThereAfterARestart()
        {
            GamePlayer.Start();
            Assert.True(RunUntilDialog("Hello! Tap me when you are ready."));
            Assert.Equal(QuestStages.QUEST1_Start, Stage());
            // A tap before the quest waits for it is not counted.
            Commands.Execute("touch " + Feofan);
            // This waits for the greeting to close. The 60 extra frames give an early tap time to
            // change the stage, which it must not.
            GamePlayer.RunUntil(() => HudShown() && DialogText() == null, 300);
            GamePlayer.Run(60);
            Assert.Equal(QuestStages.QUEST1_Start, Stage());
            Assert.Null(DialogText());

            Commands.Execute("touch " + Feofan);
            Assert.True(RunUntilDialog("Thank you, friend!"));
            Assert.Equal(QuestStages.QUEST1_Stage1, Stage());
            // Saved reads the last save, so this shows that the stage was written when the quest
            // reached it.
            QuestData saved = Saved();
            Assert.Equal(QuestStages.QUEST1_Stage1, saved.QuestStage);
            Assert.Equal(QuestState.InProgress, saved.QuestState);
            GamePlayer.Stop();

            GamePlayer.Start();
            // After the restart the quest resumes at Stage1, replays the thanks, and then runs on
            // to Finished.
            Assert.True(RunUntilDialog("Thank you, friend!"));
            // The ?. is needed because the save controller may not hold a save yet.
            GamePlayer.RunUntil(() => Saved()?.QuestState == QuestState.Finished, 300);
            Assert.Equal(QuestStages.QUEST1_Finish, Saved().QuestStage);
            Assert.Null(DialogText());
        }

        [Fact]
        public void DialogStaysUntilItsVoiceClipEndsAndSpeaksTheChosenLanguage()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(() => Voice() != null, 1500);
            Assert.Equal("Feofan_Hello_EN", Voice().name);
            // The English greeting's clip is 2.5 s: 75 frames.
            GamePlayer.Run(73);
            Assert.Equal("Hello! Tap me when you are ready.", DialogText());
            GamePlayer.Run(30);
            Assert.Null(DialogText());

            Commands.Execute("tap Canvas/GameHUD(Clone)/_settingsButton");
            GamePlayer.Run(5);
            Commands.Execute("tap Canvas/SettingsWindow(Clone)/_rusLanguage");
            Commands.Execute("tap Canvas/SettingsWindow(Clone)/CloseBtn");
            // The frames let the language change settle before the next line is chosen.
            GamePlayer.Run(30);
            Commands.Execute("touch " + Feofan);
            GamePlayer.RunUntil(() => Voice() != null, 300);
            Assert.Equal("Feofan_Thanks_RU", Voice().name);
        }

        [Fact]
        public void ASavedQuestWithoutItsCanvasLeavesTheOtherQuestsRunningAndSavingOn()
        {
            string saveFile = Path.Combine(DataPath, "GameSave.txt");
            GamePlayer.Start();
            GamePlayer.RunUntil(() => File.Exists(saveFile), 1500);
            GamePlayer.Stop();
            // QUEST3 has no canvas among the quests.
            File.WriteAllText(saveFile, File.ReadAllText(saveFile).Replace("\"PlayerQuests\":[",
                "\"PlayerQuests\":[{\"QuestId\":2,\"QuestStage\":0,\"QuestState\":0,\"IsRunnable\":true},"));

            GamePlayer.Start();
            Assert.True(RunUntilDialog("Hello! Tap me when you are ready."));
            var saves = Object.FindObjectOfType<GameSaveController>();
            // Saving stays enabled although one saved quest has no canvas.
            GamePlayer.RunUntil(() => saves.IsSaveEnabled, 300);
            Assert.True(saves.IsSaveEnabled);
        }

        private static bool RunUntilDialog(string text)
        {
            GamePlayer.RunUntil(() => DialogText() == text, 1500);
            // This checks again because RunUntil can stop at its frame cap without the text
            // appearing.
            return DialogText() == text;
        }

        // The text of the open dialog window, or null when none is open.
        private static string DialogText()
        {
            var ui = Object.FindObjectOfType<BaseUIController>();
            // A hidden dialog window counts as closed.
            BaseWindow window = ui?.OpenedWindows.FirstOrDefault(w => w.WindowId == WindowId.DialogWindow && !w.IsWindowHided);
            // The first non-empty Text is taken as the dialog's text.
            return window?.GetComponentsInChildren<Text>().Select(t => t.text).FirstOrDefault(t => !string.IsNullOrEmpty(t));
        }

        // The voice line playing, if any.
        private static SoundGroupVariation Voice()
        {
            return Object.FindObjectsOfType<SoundGroupVariation>().FirstOrDefault(v => v.GroupName == "Voice" && v.IsPlaying);
        }

        private static QuestStages Stage()
        {
            // Single throws if QUEST1 is missing from the running quests or listed twice.
            return Object.FindObjectOfType<LeoTigQuestSystem>().Quests.Single(q => q.QuestData.QuestId == QuestIDs.QUEST1).QuestData.QuestStage;
        }

        private static QuestData Saved()
        {
            GameState save = Object.FindObjectOfType<GameSaveController>()?.LastSave;
            // This is null until the first save exists.
            return save?.PlayerState.PlayerQuests.FirstOrDefault(q => q.QuestId == QuestIDs.QUEST1);
        }
    }
}
