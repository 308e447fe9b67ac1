/*
 * Quest action that shows the node's list of dialogs through the injected dialog wrapper and then
 * completes. It completes either at once or when the wrapper reports that the dialog sequence has
 * ended. Init binds the typed node and its data, and StartExecution registers the action as the
 * quest's current one and then runs Execute. SetActionConnection links the single output knob to
 * the next action by node GUID.
 */
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using NodeEditorFramework;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Actions
{
    public class DialogShowAction : QuestAction<DialogQuestData, DialogNode>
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
            Node = actioNode as DialogNode;
            QuestData = Node.QuestData;
        }

        protected override void Execute()
        {
            base.Execute();
            if (Quest.IsPaused)
            {
                return;
            }

            Debug.Log("Dialog Show Action");
            ShowDialog();
        }

        private void ShowDialog()
        {
            // The handler is attached before any branch, so every path ends in OnDialogSeqEnds,
            // which removes it again. An empty or null dialog list finishes at once without
            // calling the wrapper.
            ShowDialogWrapper.DialogSeqEnds += OnDialogSeqEnds;
            if (QuestData.Dialogs == null || QuestData.Dialogs.Count == 0)
            {
                OnDialogSeqEnds();
                return;
            }
            ShowDialogWrapper.ShowDialogs(QuestData.Dialogs, Quest.QuestData.QuestId);
            // When not waiting, the action finishes right after the dialogs start and the handler
            // is detached, so a later end event from the wrapper no longer reaches this action.
            if (!QuestData.WaitForDialogEnd)
            {
                OnDialogSeqEnds();
            }
        }

        private void OnDialogSeqEnds()
        {
            ShowDialogWrapper.DialogSeqEnds -= OnDialogSeqEnds;
            FinishExecution();
        }

        /// <summary>
        /// Takes the node wired to the output knob and stops at the first action whose node GUID
        /// matches. If no action matches, NexAction keeps its previous value.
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

        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }
    }
}
