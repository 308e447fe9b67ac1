/*
 * Quest action that spawns entities through spawner entities on the current location. Spawners are
 * found by a single guid or by spawner id, and with DestroyPrevEntities their existing child
 * entities are killed first. The requested count is spent across the spawners in list order; a
 * warning is logged if part of it is left over. The action finishes after a three-frame delay, and
 * SetActionConnection links the action whose node is connected to the output knob.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DRARITEC.NodeQuestSystem.QuestActions.EntitySystem
{
    public class SpawnEntityAction : QuestAction<SpawnEntityQuestData, SpawnEntityNode>,IAsyncQuestAction
    {
        #region Dependency

        [Dependency]
        public IEntitiesController EntitiesController
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Number of entities still to spawn. It is set only in Init and lowered by each Execute,
        /// so it is not restored between runs.
        /// </summary>
        private int _entitiesToSpawnCount;

        public SpawnEntityAction()
        {

        }

        public override Node BaseNode => Node;

        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as SpawnEntityNode;
            QuestData = Node.QuestData;
            _entitiesToSpawnCount = QuestData.Count;
        }

        protected override void Execute()
        {
            base.Execute();
            // A paused quest returns before any spawning and before the finish timer is scheduled.
            if (Quest.IsPaused)
            {
                return;
            }
            Debug.Log("SpawnEntityAction");

            var controllers = new List<BaseEntityController>();
            if (QuestData.UseGuid)
            {
                // With a guid, the lookup may return null; such a result is not added to the list.
                var guidController = EntitiesController.GetEntityOnLocation(QuestData.SpawnerGuid);
                if (guidController != null)
                {
                    controllers.Add(guidController);
                }
            }
            else
            {
                controllers = EntitiesController.GetEntitiesOnLocation(QuestData.SpawnerId);
            }

            // Children are killed for every controller found, including any that are not
            // ISpawnerController and so spawn nothing below.
            if (QuestData.DestroyPrevEntities)
            {
                foreach (var currentSceneSpawnerController in controllers)
                {
                    var children = EntitiesController.GetChildEntitiesOnLocation(currentSceneSpawnerController.BaseModel.EntitiyGuid);
                    foreach (var child in children)
                    {
                        child.Kill();
                    }
                }
            }
            foreach (var currentSceneSpawnerController in controllers)
            {
                // Controllers that do not implement ISpawnerController are skipped.
                if (currentSceneSpawnerController is ISpawnerController)
                {
                    var spawner = currentSceneSpawnerController as ISpawnerController;
                    var spawnedCount = spawner.SpawnItems(QuestData.EntityToSpawn, _entitiesToSpawnCount);
                    // Each spawner gets what is still left; for example, with Count 5, a first
                    // spawner that spawns 3 leaves 2 for the next, and a second that spawns 2
                    // brings the count to 0.
                    _entitiesToSpawnCount -= spawnedCount;
                }

            }

            // A positive remainder means the spawners found could not place the full count; it is
            // only logged, and the action still finishes.
            if (_entitiesToSpawnCount > 0)
            {
                Debug.LogWarning("[SpawnEntityAction]: не заспавнил все предметы! Проверьте количество предметов, якорей" +
                                 " и спавнеров!");
            }

            WaitAndFinishExecution();
        }

        private void WaitAndFinishExecution()
        {
            // Finishing is delayed three end-of-frame frames, so spawned entities get those frames
            // before the quest moves on.
            Observable.TimerFrame(3, FrameCountType.EndOfFrame).DoOnCompleted(OnAsyncOperationComplete).Subscribe();
        }

        #region BaseQuestActionSetup

        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            var connectedNode = Node.GetConnectedNode(Node.OutputKnob);

            // With an unconnected output, NexAction is left unset and only a warning is logged.
            if (connectedNode == null) 
            {
                UnityEngine.Debug.LogWarning("Can't get nex node in " + BaseNode.Title);
                return;
            }

            foreach (var baseQuestAction in actions)
            {
                if (baseQuestAction.BaseNode.NodeGuid == connectedNode.NodeGuid)
                {
                    NexAction = baseQuestAction;
                    return;
                }
            }
        }

        #endregion

        #region BaseQuestActionExecution

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        #endregion

        #region Implementation of IAsyncQuestAction

        public void OnAsyncOperationComplete()
        {
            FinishExecution();
        }

        #endregion
    }
}
