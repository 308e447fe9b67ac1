/*
 * Branching quest action that holds one ContainerController per condition container in its node
 * data. The first container whose conditions are met decides the next action. Init builds the
 * controllers, each tied to the dynamic port at its ContainerCount index. StartExecution sets the
 * quest stage and the InProgress state, and Execute optionally saves, then on its first run wires
 * the controllers' events and starts their checks. When a container is fulfilled, its NexAction
 * becomes this action's, all controllers are unsubscribed and the action finishes. Pausing
 * unsubscribes the controllers, and resuming resubscribes them and runs the first-pass check.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Comparators;
using DRARITEC.NodeQuestSystem.Nodes.Comparators;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.NodeQuestSystem.Quests;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators
{
    public class ComparatorAction : QuestAction<ComparatorData, ComparatorNode>, IStateAction
    {
        [Dependency]
        public Container Container { get; set; }
        [Dependency]
        public ISaveSystem GameSaveController { get; set; }
        [Dependency]
        public IStateWrapper StateWrapper { get; set; }
        
        /// <summary>
        /// True from LateInitContainers until a container is fulfilled. While it is false,
        /// SetActionPaused leaves the controllers untouched.
        /// </summary>
        private bool _containersInitiated;
        /// <summary>
        /// One controller per condition container, kept in the order of ConditionContainers.
        /// </summary>
        private List<ContainerController> _containerControllers = new List<ContainerController>();

        public override Node BaseNode
        {
            get { return Node; }
        }
        
        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as ComparatorNode;
            QuestData = Node.QuestData;
            InitContainers();
        }

        protected override void Execute()
        {
            base.Execute();
            if (Quest.IsPaused)
            {
                return;
            }

            // With storable data, the quest state is reported and the game saved on every Execute,
            // before the containers are wired.
            if (IsSaveActive)
            {
                StateWrapper.ReportSaveQuestState(QuestData.QuestId);
                GameSaveController.Save(null);
            }
            
            if (!_containersInitiated)
            {
                LateInitContainers();
            }
            
            Debug.Log("Comparator Action");
        }

        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            // Each port is looked up by its container's ContainerCount, so that value must be a
            // valid index into dynamicConnectionPorts. Every matching action is assigned, so the
            // last GUID match wins, and a missing connection only skips that container.
            foreach (var controller in _containerControllers)
            {
                var conditionConnectionKnob =
                    (ValueConnectionKnob) Node.dynamicConnectionPorts[controller.ConditionContainer.ContainerCount];
                var outputNode = Node.GetConnectedNode(conditionConnectionKnob);
                if (outputNode == null)
                {
                    Debug.LogWarning("Can't get next node in " + BaseNode.Title);
                    continue;
                }
                foreach (var action in actions)
                {
                    if (action.BaseNode.NodeGuid == outputNode.NodeGuid)
                    {
                        controller.NexAction = action;
                    }
                }
            }
        }

        public override void SetActionPaused(bool isPaused)
        {
            base.SetActionPaused(isPaused);
            if (!_containersInitiated)
            {
                return;
            }
            
            // Pause state reaches the conditions before their subscriptions change.
            for (var i = 0; i < _containerControllers.Count; i++)
            {
                _containerControllers[i].SetConditionsPaused(isPaused);    
            }

            if (isPaused)
            {
                UnsubscribeContainerControllers();
            }
            else
            {
                SubscribeContainerControllers();
                // Resuming resubscribes and then runs the first-pass check, the same step
                // LateInitContainers runs when the action is not paused.
                CheckFirstPassContainerControllers();
            }
        }

        public override void StartExecution()
        {
            base.StartExecution();
            // Stage and InProgress state are set before Execute, so they are already in place when
            // Execute saves.
            QuestSystem.SetQuestStage(QuestData.QuestId, QuestData.QuestStage);
            QuestSystem.SetQuestState(QuestData.QuestId, Quests.Model.QuestState.InProgress);
            Execute();
        }

        private void InitContainers()
        {
            // Rebuilt on each Init. Controllers come from the DI container and are bound to the
            // port at the container's ContainerCount index.
            _containerControllers = new List<ContainerController>();
            foreach (var container in Node.QuestData.ConditionContainers)
            {
                var containerController = Container.Resolve<ContainerController>();
                var conditionConnectionKnob =
                    (ValueConnectionKnob) Node.dynamicConnectionPorts[container.ContainerCount];
                containerController.Init(container, conditionConnectionKnob);
                _containerControllers.Add(containerController);
            }
        }
        
        private void LateInitContainers()
        {
            if (_containersInitiated)
            {
                return;
            }
            // Set before any check can fire, so a container fulfilled during this call clears it
            // again and a later Execute subscribes anew.
            _containersInitiated = true;
            foreach (var controller in _containerControllers)
            {
                // Both events are attached before SubscribeAllConditions, so a condition firing
                // while it is being subscribed already reaches this action.
                controller.ConditionFullfilled += OnContainerControllerConditionFullfilled;
                controller.LateInit(this, Quest);
                controller.ConditionStoreData += OnContainerControllerStoreData;
                controller.SubscribeAllConditions();
            }

            // When paused, the first-pass check is left to SetActionPaused(false).
            if (!IsPaused)
            {
                CheckFirstPassContainerControllers();
            }
        }

        
        private void CheckFirstPassContainerControllers()
        {
            foreach (var controller in _containerControllers)
            {
                controller.CheckFirstPassAllConditions();
            }
        }

        private void SubscribeContainerControllers()
        {
            foreach (var controller in _containerControllers)
            {
                controller.ConditionFullfilled += OnContainerControllerConditionFullfilled;
                controller.ConditionStoreData += OnContainerControllerStoreData;
                controller.SubscribeAllConditions();
            }
        }

        private void UnsubscribeContainerControllers()
        {
            foreach (var controller in _containerControllers)
            {
                controller.ConditionStoreData -= OnContainerControllerStoreData;
                controller.ConditionFullfilled -= OnContainerControllerConditionFullfilled;
                controller.UnsubscribeAllConditions();
            }
        }

        /// <summary>
        /// Storable progress in a condition sets the stage and InProgress state again, reports the
        /// quest state and saves the game.
        /// </summary>
        private void OnContainerControllerStoreData()
        {
            QuestSystem.SetQuestStage(QuestData.QuestId, QuestData.QuestStage);
            QuestSystem.SetQuestState(QuestData.QuestId, Quests.Model.QuestState.InProgress);
            StateWrapper.ReportSaveQuestState(QuestData.QuestId);
            GameSaveController.Save(null);
        }
        
        private void OnContainerControllerConditionFullfilled(ContainerController controller)
        {
            // The fulfilled container's action becomes NexAction before finishing, so
            // NextQuestAction then points down that branch.
            NexAction = controller.NexAction;
            UnsubscribeContainerControllers();
            _containersInitiated = false;
            FinishExecution();
        }


        /// <summary>
        /// QuestStage and IsSaveActive pass the node's stage and its storable-data flag through
        /// unchanged.
        /// </summary>
        public QuestStages QuestStage
        {
            get { return QuestData.QuestStage; }
        }
        
        public bool IsSaveActive
        {
            get { return QuestData.HasStorableData; }
        }
    }
}
