/*
 * Action that waits the node's Delay in seconds and then finishes, without blocking the caller.
 * Execute starts a one-shot UniRx timer whose completion calls OnAsyncOperationComplete, which
 * calls FinishExecution.
 */
using System;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UnityEngine;
using UniRx;
using UnityEngine.Events;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class DelayAction : QuestAction<DelayQuestData, DelayNode>, IAsyncQuestAction
    {
        public override NodeEditorFramework.Node BaseNode => Node;

        public override void Init(NodeEditorFramework.Node actioNode)
        {
            base.Init(actioNode);

            Node = actioNode as DelayNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();

            if (Quest.IsPaused)
                return;
            
            Debug.Log("Delay Action");

            // The timer emits once and completes after the delay; for example, a Delay of 2.5
            // finishes the action two and a half seconds later. The subscription is not kept, so
            // this code does not cancel it.
            Observable.Timer(TimeSpan.FromSeconds(Node.QuestData.Delay))
                .DoOnCompleted(OnAsyncOperationComplete)
                .Subscribe();
        }

        /// <summary>
        /// Stores the action for the connected node as NexAction, found by NodeGuid; with no
        /// connected node it only logs.
        /// </summary>
        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            Node nextNode = Node.GetConnectedNode(Node.outputKnob);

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

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        public void OnAsyncOperationComplete()
        {
            FinishExecution();
        }
    }
}
