/*
 * Quest action with no effect of its own. Once started, and unless the quest is paused, it logs
 * and finishes at once, so the flow passes straight to the next action. That next action is the
 * one whose node GUID matches the node wired to the lowercase outputKnob.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class SimpleAction : QuestAction<QuestData, ActionNode>
    {
        public override Node BaseNode
        {
            get { return Node; }
        }
        
        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as ActionNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();
            // On a paused quest, FinishExecution is not reached, so IsExecutable and
            // IsCurrentlyExecuting both stay true.
            if (Quest.IsPaused)
            {
                return;
            }

            Debug.Log("Simple Action");
            FinishExecution();
        }
        
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            // Uses outputKnob in lowercase, unlike the dialog and movement actions, which use
            // OutputKnob.
            var outputNode = Node.GetConnectedNode(Node.outputKnob);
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

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }
    }
}
