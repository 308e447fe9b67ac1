/*
 * Pass-through quest action for adder nodes. After its start and the pause check it logs and
 * finishes at once, and its next action is found by matching the GUID of the node on outputKnob.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Adders;
using DRARITEC.NodeQuestSystem.Nodes.Adders;
using NodeEditorFramework;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Adders
{
    public class AdderAction : QuestAction<AdderData, AdderNode>
    {
        public override Node BaseNode
        {
            get { return Node;}
        }
        
        public override void Init(Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as AdderNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();
            // A paused quest returns before FinishExecution, leaving both IsExecutable and
            // IsCurrentlyExecuting set.
            if (Quest.IsPaused)
            {
                return;
            }

            Debug.Log("Adder Action");
            FinishExecution();
        }
        
        /// <summary>
        /// Links the first action in the list whose node GUID equals that of the connected node.
        /// With no connected node, it only logs a warning.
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
