using System;
using System.Collections.Generic;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using Player;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// An entity in the hub switched to a state runs that state's uScript graph, found through the entity data.
    /// </summary>
    public class EntityStateTests : GameRunTests
    {
        /// <summary>
        /// All but Action1; set to true first, so the check at 430 proves the state clears them.
        /// </summary>
        private static readonly string[] OtherActions = { "Action2", "Action3", "Action4", "Action5", "Action6", "Action7", "Action8" };

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts the game afresh and waits
        /// up to 1500 frames for the HUD.
        /// </summary>
        public EntityStateTests()
        {
            GamePlayer.Start();
            GamePlayer.RunUntil(HudShown, 1500);
            Assert.Equal("LOC_Hub", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void WolfHitStateTurnsAgentOnAndSetsOnlyAction1()
        {
            CharController wolf = NewCharacter(EntityIDs.Wolf);
            var agent = wolf.GetComponent<NavMeshAgent>();
            var animator = wolf.GetComponent<Animator>();
            foreach (string action in OtherActions)
            {
                animator.SetBool(action, true);
            }
            // The agent starts off, so the check at 428 shows it was the hit state that turned it
            // on.
            Assert.False(agent.enabled);

            wolf.SetStateScript(EntitiesStates.Wolf_Hit);
            GamePlayer.Run(10);

            Assert.Equal(EntitiesStates.Wolf_Hit, wolf.BaseModel.CurrentState);
            Assert.IsType<WolfHit_Component>(wolf.CurrentStateScript);
            Assert.True(agent.enabled);
            Assert.True(animator.GetBool("Action1"));
            Assert.All(OtherActions, action => Assert.False(animator.GetBool(action), action));
        }

        [Fact]
        public void GraphsStateFinishedReachesEntitiesControllerAndGraphMovesOn()
        {
            var finished = new List<(string guid, EntitiesStates state)>();
            var entities = Object.FindObjectOfType<GameMain>().Container.Resolve<IEntitiesController>();
            entities.EntityStateFinishExecution += (model, state) => finished.Add((model.EntitiyGuid, state));
            CharController wisp = NewCharacter(EntityIDs.Wisp, typeof(WispHelper_Component));
            // The state the helper switches to once Wisp_Dissapear finishes; checked at 451.
            wisp.GetComponent<WispHelper_Component>().HideState = EntitiesStates.Wisp_Hide;

            wisp.SetStateScript(EntitiesStates.Wisp_Dissapear);
            Assert.IsType<WispNPCDissapearState_Component>(wisp.CurrentStateScript);
            // The graph's own delays: the state reports finished 3 s (90 frames) after it starts.
            GamePlayer.Run(80);
            Assert.Empty(finished);
            // Up to 20 more frames, 100 in all, around the 90-frame mark.
            GamePlayer.RunUntil(() => finished.Count > 0, 20);
            // Two more frames for the controller to switch the wisp to its next state.
            GamePlayer.Run(2);

            Assert.Equal(new[] { (wisp.BaseModel.EntitiyGuid, EntitiesStates.Wisp_Dissapear) }, finished);
            Assert.Equal(EntitiesStates.Wisp_Hide, wisp.BaseModel.CurrentState);
            Assert.IsType<WispInactiveState_Component>(wisp.CurrentStateScript);
        }

        [Fact]
        public void InteractedConditionWaitsForItsInteractionAmount()
        {
            var container = Object.FindObjectOfType<GameMain>().Container;
            var entities = container.Resolve<BaseEntitiesController>();
            CharController wolf = NewCharacter(EntityIDs.Wolf);
            var condition = ScriptableObject.CreateInstance<EntityInteractedCondition>();
            condition.EntityId = EntityIDs.Wolf;
            condition.InteractionType = EntityInteractionType.Tap;
            condition.InteractionAmount = 2;
            // Resolved through the container so that its dependencies are injected; Init gets
            // nulls for what this check does not use.
            var controller = (EntityInteractedConditionController)container.Resolve(typeof(EntityInteractedConditionController), null);
            controller.Init(condition, null, null);
            controller.Subscribe();

            entities.ReportEntityInteracted(wolf, EntityInteractionType.Tap);
            // A drag is a different interaction type and must not count toward the two taps.
            entities.ReportEntityInteracted(wolf, EntityInteractionType.DragNonform);
            Assert.False(controller.IsConditionFullfilled);
            entities.ReportEntityInteracted(wolf, EntityInteractionType.Tap);
            Assert.True(controller.IsConditionFullfilled);
        }

        private static CharController NewCharacter(EntityIDs id, params Type[] helpers)
        {
            // Animator, NavMeshAgent and any helpers are added before CharController, so they
            // already exist when it is added and initialised.
            var go = new GameObject(id.ToString());
            go.AddComponent<Animator>();
            go.AddComponent<NavMeshAgent>();
            foreach (Type helper in helpers)
            {
                go.AddComponent(helper);
            }
            var entity = go.AddComponent<CharController>();
            entity.SetIdAndType(id, EntityType.Character);
            entity.Init(EntitySystemTools.GetDataModelById(id));
            return entity;
        }
    }
}
