/*
 * Action that writes the node's message to the Unity console at the chosen severity and then
 * finishes synchronously. Its next action is the one whose node is connected to the node's output
 * knob.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UnityEngine;


namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class DebugAction : QuestAction<DebugNodeData, DebugNode>
    {
        public override NodeEditorFramework.Node BaseNode => Node;

        public override void Init(NodeEditorFramework.Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as DebugNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();

            if (Quest.IsPaused)
                return;
            
            Debug.Log("Debug Action");

            // A null or empty message skips logging but still finishes, so the chain moves on.
            if (string.IsNullOrEmpty(QuestData.DebugMessage))
            {
                FinishExecution();
                return;
            }

            // Log, Warning and Error each map to the Unity call of that level, with a
            // "[DebugAction]" prefix. Any other value logs nothing and still reaches
            // FinishExecution.
            switch (QuestData.DebugType)
            {
                case DebugType.Log:
                    Debug.Log($"[DebugAction]: {QuestData.DebugMessage}");
                    break;
                case DebugType.Warning:
                    Debug.LogWarning($"[DebugAction]: {QuestData.DebugMessage}");
                    break;
                case DebugType.Error:
                    Debug.LogError($"[DebugAction]: {QuestData.DebugMessage}");
                    break;
            }

            FinishExecution();
        }

        /// <summary>
        /// Matches the connected node against the actions by NodeGuid; the first match becomes
        /// NexAction.
        /// </summary>
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            Node nextNode = Node.GetConnectedNode(Node.outputKnob);

            if (nextNode == null)
            {
                Debug.LogWarning("Can't get next node in " + BaseNode.Title);
                return;
            }

            foreach (var action in actions)
            {
                if (action.BaseNode.NodeGuid == nextNode.NodeGuid)
                {
                    NexAction = action;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the base start step before Execute.
        /// </summary>
        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }
    }

}
