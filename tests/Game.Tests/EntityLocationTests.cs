using System.Linq;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.UI;
using DRARITEC.ElreVex.UI.GameHUD;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ScenesSystem;
using Player;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// The hub's entities come from the locations data on a first start, each running its initial state graph and
    /// moved by the go-to-point node; a touch on the NPC shows its dialog and a touch on the pebble collects it into
    /// the HUD's panel. In the swamp, Tig arrives inside the special action's sphere, its hint shows and its button opens the picker.
    /// </summary>
    public class EntityLocationTests : GameRunTests
    {
        private const string Pebble = "SCENE/Entities/Pebble(Clone)";
        private const string Npc = "SCENE/Entities/NPCGeneric(Clone)";
        private const string SpecialActionButton = "SCENE/Entities/SpecialAction(Clone)/Canvas/_button";

        public EntityLocationTests()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(HudShown, 1500);
            GamePlayer.Run(30);
        }

        [Fact]
        public void SavedEntitiesRunTheirInitialGraphsAndASetStateSwitchesTheGraph()
        {
            var entities = Object.FindObjectOfType<GameMain>().Container.Resolve<ILocationController>().EntitiesOnLocation;
            Assert.IsType<ShowNPC_Component>(Entity(EntityIDs.Wolf).CurrentStateScript);
            Assert.IsType<WispInactiveState_Component>(Entity(EntityIDs.Wisp).CurrentStateScript);
            Assert.IsType<NPCDialog1_Component>(Entity(EntityIDs.NPCGeneric).CurrentStateScript);
            Assert.IsType<ActionTapCollect_Component>(Entity(EntityIDs.Pebble).CurrentStateScript);
            Assert.All(entities, e => Assert.True(e.IsInitialized && e.HasRuntimeInitialization, e.name));

            BaseEntityController wolf = Entity(EntityIDs.Wolf);
            var animator = wolf.GetComponent<Animator>();
            // ShowNPC turns the agent on and Action1 off.
            Assert.True(wolf.GetComponent<NavMeshAgent>().enabled);
            Assert.False(animator.GetBool("Action1"));

            // The go-to-point node drives the wolf through its ICharController and hears it arrive within the
            // stopping distance.
            var goToPoint = new uScriptAct_CharGoToPoint();
            bool arrived = false;
            goToPoint.OnArrivingToPoint += (o, e) => arrived = true;
            goToPoint.In(wolf.gameObject, new Vector3(-3f, 0f, 10f), false, 0.1f);
            GamePlayer.RunUntil(() => arrived, 120);
            Assert.True(arrived);
            Assert.False(((ICharController)wolf).IsRunningToPoint);

            wolf.SetStateScript(EntitiesStates.Wolf_Hit);
            GamePlayer.Run(10);

            Assert.IsType<WolfHit_Component>(wolf.CurrentStateScript);
            Assert.Null(wolf.GetComponent<ShowNPC_Component>());
            Assert.Equal(EntitiesStates.Wolf_Hit, wolf.BaseModel.CurrentState);
            Assert.True(animator.GetBool("Action1"));
        }

        [Fact]
        public void TouchesShowTheNpcsDialogAndCollectThePebbleIntoThePanel()
        {
            var hud = Object.FindObjectOfType<GameHud>();
            CollectingItemPanel panel = hud.CollectingItemPanel;
            Assert.True(panel.IsPanelVisible);
            Assert.False(panel.IsAllSlotsFilled);

            Commands.Execute("touch " + Pebble);
            GamePlayer.RunUntil(() => panel.IsAllSlotsFilled, 120);
            GamePlayer.Run(30);

            Assert.Null(GameObject.Find(Pebble));
            Assert.True(panel.IsAllSlotsFilled);
            // The hub's collecting quest ends with the pebble and is saved finished.
            QuestData saved = Object.FindObjectOfType<GameSaveController>().LastSave.PlayerState.PlayerQuests
                                    .Single(q => q.QuestId == QuestIDs.QUEST2);
            Assert.Equal(QuestState.Finished, saved.QuestState);

            Commands.Execute("touch " + Npc);
            GamePlayer.Run(30);
            Assert.Contains("Have you seen the pebbles", string.Join("|", hud.GetComponentsInChildren<Text>().Select(t => t.text)));

            // A second dialog asked for while this one shows, as a quest or a graph may, replaces it; its end is
            // heard once.
            var dialogs = Object.FindObjectOfType<GameMain>().Container.Resolve<IShowDialogWrapper>();
            int ends = 0;
            dialogs.DialogSeqEnds += () => ends++;
            dialogs.ShowDialog(EntityIDs.NPCGeneric, "NPC_GENERIC_HELLO");
            GamePlayer.RunUntil(() => ends > 0, 600);
            GamePlayer.Run(30);
            Assert.Equal(1, ends);
        }

        [Fact]
        public void TheSpecialActionShowsItsHintToTigInItsSphereAndItsButtonOpensThePicker()
        {
            Object.FindObjectOfType<GameController>().LoadLocation(SceneId.LOC_Swamp, EntityIDs.Tig);
            GamePlayer.RunUntil(() => LocationShown("LOC_Swamp"), 1500);
            GamePlayer.Run(30);

            var action = (SpecialActionController)Entity(EntityIDs.SpecialAction);
            Assert.IsType<SpecialActionActive_Component>(action.CurrentStateScript);
            // Tig arrives inside the action's sphere, the hint shows.
            var hint = action.GetComponentInChildren<CanvasGroup>();
            Assert.Equal(1f, hint.alpha);
            Assert.True(hint.interactable);

            // Tig is not Leo, whom the action needs and who is not bought: the picker opens on Leo, with his info.
            Commands.Execute("tap " + SpecialActionButton);
            GamePlayer.Run(5);
            Assert.Contains("CharactersScreen", GamePlayer.VisibleWindows);
            GameObject leoInfo = Object.FindObjectOfType<SelectCharacterWindow>().transform.Find("LeoInfo").gameObject;
            GamePlayer.RunUntil(() => leoInfo.activeInHierarchy, 90);
            Assert.True(leoInfo.activeInHierarchy);
        }

        private static BaseEntityController Entity(EntityIDs id)
        {
            return Object.FindObjectOfType<GameMain>().Container.Resolve<ILocationController>().EntitiesOnLocation
                         .Single(e => e.EntityId == id);
        }
    }
}
