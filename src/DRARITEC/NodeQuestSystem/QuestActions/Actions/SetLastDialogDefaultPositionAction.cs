/*
 * Quest action that, unless its quest is paused, asks the dialog wrapper to set the default dialog
 * position for the owning quest's id and then finishes within the same call. StartExecution
 * registers it as the quest's current action and runs Execute. SetActionConnection resolves the
 * next action from the output knob by node GUID.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class SetLastDialogDefaultPositionAction : QuestAction<DialogPositionData, SetLastDialogDefaultPositionNode>
    {
        [Dependency]
        public IShowDialogWrapper ShowDialogWrapper { get; set; }

        public override Node BaseNode
        {
            get { return Node; }
        }

        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as SetLastDialogDefaultPositionNode;
            QuestData = Node.QuestData;
        }

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        protected override void Execute()
        {
            base.Execute();
            if (Quest.IsPaused)
            {
                return;
            }

            Debug.Log("[DeactivatePreviousRepeatableDialogAction] Execute");
            // The flag is passed as true, together with the quest id of the quest found in Init.
            ShowDialogWrapper.SetDialogDefaultPosition(true, Quest.QuestData.QuestId);
            FinishExecution();
        }

        /// <summary>
        /// Stops at the first action whose node GUID matches the connected node. A missing
        /// connection only logs a warning and leaves NexAction as it was.
        /// </summary>
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            var outputNode = Node.GetConnectedNode(Node.OutputKnob);
            if (outputNode == null)
            {
                Debug.LogWarning("Can't get nex node in " + BaseNode.Title);
                return;
            }
            foreach (var action in actions)
            {
                if (action.BaseNode.NodeGuid == outputNode.NodeGuid)
                {
                    NexAction = action;
                    return;
                }
            }
        }
    }
}
