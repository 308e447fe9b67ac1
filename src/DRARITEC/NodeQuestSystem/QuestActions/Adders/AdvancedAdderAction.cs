/*
 * Pass-through quest action for advanced adder nodes. It behaves like the plain adder: once
 * started and unpaused it logs and finishes immediately, and it links the action whose node GUID
 * matches the node on outputKnob.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Adders;
using DRARITEC.NodeQuestSystem.Nodes.Adders;
using NodeEditorFramework;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Adders
{
    public class AdvancedAdderAction : QuestAction<AdvancedAdderData, AdvancedAdderNode>
    {
        public override Node BaseNode
        {
            get { return Node;}
        }
        
        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as AdvancedAdderNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();
            // A paused quest skips FinishExecution, so the action stays marked as executing and
            // executable.
            if (Quest.IsPaused)
            {
                return;
            }

            Debug.Log("Advanced Adder Action");
            FinishExecution();
        }
        
        /// <summary>
        /// Returns on the first GUID match. An unconnected output only logs a warning, and
        /// NexAction stays unchanged.
        /// </summary>
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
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
