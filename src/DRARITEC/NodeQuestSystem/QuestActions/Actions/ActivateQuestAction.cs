/*
 * Action that starts another quest and finishes only when the quest system calls back
 * OnAsyncOperationComplete. The flow is StartExecution, then Execute, then the callback, then
 * FinishExecution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using DRARITEC.NodeQuestSystem.Quests;
using NodeEditorFramework;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class ActivateQuestAction: QuestAction<ActivateQuestData, ActivateQuestNode>, IAsyncQuestAction
    {
        public override NodeEditorFramework.Node BaseNode => Node;
        /// <summary>
        /// The node must be an ActivateQuestNode; any other type leaves Node null, and reading
        /// QuestData then throws.
        /// </summary>
        public override void Init(NodeEditorFramework.Node actioNode)
        {
            base.Init(actioNode);
            Node = actioNode as ActivateQuestNode;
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

            // A paused quest returns here without finishing, so the action stays current.
            if (Quest.IsPaused)
                return;
            
            Debug.Log("ActivateQuest Action");

            if (QuestData.SelectStage)
            {
                QuestSystem.StartQuest(OnAsyncOperationComplete, QuestData.QuestToActivate, QuestData.QuestStage);
                return;
            }
            
            // Without a chosen stage, takes the first QuestStages member whose name contains both
            // "Start" and the quest name. If none matches, FirstOrDefault yields the enum's
            // default value.
            var startStage = ((QuestStages[])Enum.GetValues(typeof(QuestStages))).FirstOrDefault(x => x.ToString().Contains("Start") && x.ToString().Contains(QuestData.QuestToActivate.ToString()));

            QuestSystem.StartQuest(OnAsyncOperationComplete, QuestData.QuestToActivate,  startStage);
        }

        /// <summary>
        /// Follows the node's output knob and stores, as NexAction, the action whose BaseNode has
        /// the same NodeGuid. With no connected node it only logs; with no matching action,
        /// NexAction is left as it was.
        /// </summary>
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            Node nextNode = Node.GetConnectedNode(Node.OutputKnob);

            if (nextNode == null)
            {
                Debug.LogWarning("Can't get nex node in " + BaseNode.Title);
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


        public void OnAsyncOperationComplete()
        {
            FinishExecution();
        }
    }
}
