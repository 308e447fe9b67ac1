/*
 * Defines the editor node that ends a quest on a quest-system canvas. It has only an input knob,
 * so it closes a branch of the graph, and GetActionType maps it to FinishAction. Each time it is
 * drawn, it copies the quest ID and the finish stage from the canvas into its QuestStateData, so
 * after a draw those two values match the canvas rather than anything stored earlier. It also lets
 * the user edit the canvas's finish-stage comment and this node's SaveHere flag.
 */
using System;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    [Serializable]
    [Node(false, "Quest/States/FinishQuest", new[] 
    {
        typeof(QuestSystemCanvasType)
    })]
    public class FinishQuestNode : QuestNode<QuestStateData>, IGetActionType
    {
        // Takes a single incoming QuestData connection from the previous node; there is no output
        // knob, so nothing can follow this node.
        [ValueConnectionKnob("Value", Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left, 0)]
        public ValueConnectionKnob inputKnob;

        private string _id = "FinishQuestNode";

        #region Base constructor
        public override string GetID 
        { 
            get 
            { 
                return _id; 
            } 
        }

        public override string Title => "Finish Quest";
        public override string Tooltip => "Финиш квеста, изменит стадию квеста и сохранит игровое состояние. Можно использовать несколько таких нод в одном квесте";
        public override string HelpUrl => "https://wiki.example/pages/444399709/Finish+Quest";
        public override Vector2 DefaultSize => new Vector2(500, 200);
        public override bool AutoLayout => true;
        #endregion

        public override void NodeGUI()
        {
            // The empty label gives SetPosition a layout row to align the input knob with.
            RTEditorGUI.Label(new GUIContent(string.Empty));
            inputKnob.SetPosition();

            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }

            DrawQuestData();
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();
            // Without data there is nothing to show, but the base drawing above has already run.
            if (QuestData == null)
            {
                return;
            }

            RTEditorGUI.Separator();
            if (NodeEditor.curNodeCanvas is QuestSystemCanvasType)
            {
                // These are overwritten on every draw while the canvas is a quest canvas, so the
                // stored stage is always the one the canvas currently names as its finish stage.
                QuestData.QuestId = QuestCanvas.QuestId;
                QuestData.QuestStage = QuestCanvas.FinishQuestStage;

                RTEditorGUI.Label(new GUIContent($"Quest ID: {QuestData.QuestId}"), GUILayout.Width(400));
                RTEditorGUI.Label(new GUIContent($"Quest Stage: {QuestData.QuestStage}"), GUILayout.Width(400));

                // The comment edited here belongs to the canvas's finish-stage model, not to this
                // node's data, so every finish node on one canvas shows and edits the same text.
                if (QuestCanvas.FinishQuestStageModel != null)
                {
                    QuestCanvas.FinishQuestStageModel.Comment =
                        RTEditorGUI.TextField(new GUIContent("Stage comment: "), QuestCanvas.FinishQuestStageModel.Comment);
                }

                QuestData.SaveHere = RTEditorGUI.Toggle(QuestData.SaveHere, new GUIContent("Save here: "));
            }
        }

        protected override void CreateQuestData()
        {
            // Only the comment is set here; the ID and stage are filled in on the first draw on a
            // quest canvas.
            var newData = new QuestStateData
            {
                Comment = "New Finish"
            };

            QuestData = newData;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.red;
        }

        public Type GetActionType()
        {
            return typeof(FinishAction);
        }
    }
}
