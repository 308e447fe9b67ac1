using System.Globalization;
using System.IO;
using System.Linq;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using Player;
using UnityDI;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The game's state is written to GameSave.txt and its backup, and read back on the next start.
    /// </summary>
    public class SaveLoadTests : GameRunTests
    {
        private const int MaxFrames = 1500;

        private string SaveFile => Path.Combine(DataPath, "GameSave.txt");
        private string BackupFile => Path.Combine(DataPath, "BackupGameSave.txt");

        [Fact]
        public void EntityStateItemQuestStageAndLocationSurviveARestart()
        {
            Container container = StartToHud();
            var cache = container.Resolve<IGameCacheController>();
            CharController wolf = NewWolfInHub(container);
            wolf.SetStateScript(EntitiesStates.Wolf_Hit);
            cache.AddItemToInventory(new ItemModel
            {
                EntitiyGuid = "Berrys_1",
                LocationId = SceneId.LOC_Hub,
                DataModel = new EntityDataModel(EntityType.Item, 0) { EntityId = EntityIDs.Berrys },
            });
            container.Resolve<IQuestSystem>().SetQuestStage(QuestIDs.QUEST1, QuestStages.QUEST1_Stage1);
            var game = container.Resolve<GameController>();
            game.LoadLocation(SceneId.LOC_Tutorial, EntityIDs.Leo, Vector3.zero, Quaternion.identity);
            var saves = container.Resolve<GameSaveController>();
            GamePlayer.RunUntil(() => LocationShown("LOC_Tutorial") && saves.IsSaveEnabled, MaxFrames);
            Save(saves);
            GamePlayer.Stop();

            container = StartToHud();
            cache = container.Resolve<IGameCacheController>();
            Assert.Equal("LOC_Tutorial", SceneManager.GetActiveScene().name);
            Assert.Equal(EntitiesStates.Wolf_Hit, cache.GetEntity(wolf.BaseModel.EntitiyGuid).CurrentState);
            Assert.IsType<ItemModel>(Assert.Single(cache.Inventory.Items, i => i.EntitiyGuid == "Berrys_1"));
            Assert.Equal(QuestStages.QUEST1_Stage1, cache.Quests.Single(q => q.QuestId == QuestIDs.QUEST1).QuestStage);
        }

        [Fact]
        public void APositionSavedUnderACommaDecimalCultureAndAPlaylistNameWithQuotesAreReadBack()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Container container = StartToHud();
                var feofanInHub = GameObject.Find("SCENE/Entities/Feofan(Clone)").GetComponent<BaseEntityController>();
                feofanInHub.transform.localPosition = new Vector3(1.5f, 0f, 2.25f);
                feofanInHub.UpdatePositionInfo();
                const string playlist = "Swamp \"Night\" \\ Rain";
                container.Resolve<IGameCacheController>().PlaylistLocationPairs.Add(new PlaylistLocationPair { SceneId = SceneId.LOC_Swamp, PlaylistName = playlist });
                Save(container.Resolve<GameSaveController>());
                GamePlayer.Stop();

                GameState save = StartUntilSavesLoaded().LastSave;
                EntityFullModel feofan = save.LocationsState.SelectMany(l => l.EntitiesOnLocation).Single(e => e.EntitiyGuid == "HUB_Feofan");
                Assert.Equal(new Vector3(1.5f, 0f, 2.25f), feofan.LocalPosition);
                Assert.Equal(playlist, save.PlaylistLocationPairs.Single(p => p.SceneId == SceneId.LOC_Swamp).PlaylistName);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DamagedSaveFallsBackToTheBackupAndBothDamagedStartANewGame()
        {
            Container container = StartToHud();
            var saves = container.Resolve<GameSaveController>();
            container.Resolve<IQuestSystem>().SetQuestStage(QuestIDs.QUEST1, QuestStages.QUEST1_Stage1);
            Save(saves);
            GamePlayer.Stop();
            string whole = File.ReadAllText(SaveFile);
            File.WriteAllText(SaveFile, whole.Substring(0, whole.Length / 2));

            saves = StartUntilSavesLoaded();
            Assert.Equal(QuestStages.QUEST1_Stage1, saves.LastSave.PlayerState.PlayerQuests.Single(q => q.QuestId == QuestIDs.QUEST1).QuestStage);
            GamePlayer.Stop();
            File.WriteAllText(SaveFile, "");
            File.WriteAllText(BackupFile, whole.Replace("\"QuestStage\":", "\"QuestStage\":x"));

            Assert.True(StartUntilSavesLoaded().NoSaves);
            GamePlayer.RunUntil(HudShown, MaxFrames);
            Assert.True(HudShown());
        }

        [Fact]
        public void DebugWindowsClearSaveStartsANewGame()
        {
            Container container = StartToHud();
            container.Resolve<IQuestSystem>().SetQuestStage(QuestIDs.QUEST1, QuestStages.QUEST1_Stage1);
            Save(container.Resolve<GameSaveController>());
            Commands.Execute("key BackQuote");
            Commands.Execute("tap Canvas/DebugWindow(Clone)/_clearSavesBtn");
            Assert.False(File.Exists(SaveFile) || File.Exists(BackupFile));
            GamePlayer.Stop();

            Assert.True(StartUntilSavesLoaded().NoSaves);
            container = StartToHud();
            Assert.Equal(QuestStages.QUEST1_Start, container.Resolve<IGameCacheController>().Quests.Single(q => q.QuestId == QuestIDs.QUEST1).QuestStage);
        }

        private Container StartToHud()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(() => HudShown() && File.Exists(SaveFile), MaxFrames);
            // The HUD shows as QUEST1's greeting closes; the quest sets its waiting stage a frame later.
            GamePlayer.Run(5);
            Assert.True(HudShown());
            return Object.FindObjectOfType<GameMain>().Container;
        }

        private static void Save(GameSaveController saves)
        {
            bool saved = false;
            saves.Save(() => saved = true);
            GamePlayer.RunUntil(() => saved, 100);
            Assert.True(saved);
        }

        // A wolf under the hub's entities root, as a spawn would place it.
        private static CharController NewWolfInHub(Container container)
        {
            var root = container.Resolve<ILocationController>().LocationEntitiesRoot;
            var go = new GameObject("Wolf");
            go.AddComponent<Animator>();
            go.AddComponent<NavMeshAgent>();
            go.transform.SetParent(root.transform);
            var wolf = go.AddComponent<CharController>();
            wolf.SetIdAndType(EntityIDs.Wolf, EntityType.Character);
            wolf.Init(EntitySystemTools.GetDataModelById(EntityIDs.Wolf));
            wolf.BaseModel.LocationId = SceneId.LOC_Hub;
            return wolf;
        }
    }
}
