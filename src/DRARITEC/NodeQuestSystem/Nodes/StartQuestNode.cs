/*
 * Defines the editor node where a quest begins. It has only an output knob, so it starts a branch
 * of the graph, and GetActionType maps it to StartAction. On each draw it copies the quest ID and
 * the start stage from the canvas into its QuestStateData and shows both as read-only labels. It
 * also lets the user edit the canvas's start-stage comment and this node's SaveHere flag.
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
    [Node(false, "Quest/States/StartQuest", new[] 
    {
        typeof(QuestSystemCanvasType)
    })]
    public class StartQuestNode : QuestNode<QuestStateData>, IGetActionType
    {
        // This is the only knob; with no input, no other node can connect into this one.
        [ValueConnectionKnob("Value", Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right, 0)]
        public ValueConnectionKnob outputKnob;
        

        private string _id = "StartQuestNode";
        public Type GetActionType()
        {
            return typeof(StartAction);
        }

        #region Base constructor
        public override string GetID 
        { 
            get 
            { 
                return _id; 
            } 
        }

        public override string Title => "Start Quest";
        public override string HelpUrl => "https://wiki.example/pages/444366878/Start+Quest";
        public override string Tooltip => "Старт квеста. При выполенении автоматически сохраняет текущее игровое состояние";
        public override Vector2 DefaultSize => new Vector2(500, 200);
        public override bool AutoLayout => true;

        #endregion

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            // The empty label above gives SetPosition a layout row to align the output knob with.
            outputKnob.SetPosition();

            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }

            DrawQuestData();
            GUILayout.EndVertical();
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();
            // The separator is drawn before the null check, so it appears even when there is no
            // data.
            RTEditorGUI.Separator();
            if (QuestData == null)
            {
                return;
            }

            if (NodeEditor.curNodeCanvas is QuestSystemCanvasType)
            {
                // These are rewritten on each draw, so once shown on a quest canvas the node never
                // keeps an ID or stage that differs from the canvas.
                QuestData.QuestId = QuestCanvas.QuestId;
                QuestData.QuestStage = QuestCanvas.StartQuestStage;

                RTEditorGUI.Label(new GUIContent($"Quest ID: {QuestData.QuestId}"), GUILayout.Width(400));
                RTEditorGUI.Label(new GUIContent($"Quest Stage: {QuestData.QuestStage}"), GUILayout.Width(400));

                // The comment belongs to the canvas's start-stage model, so every start node on
                // one canvas edits the same text.
                if (QuestCanvas.StartQuestStageModel != null)
                {
                    QuestCanvas.StartQuestStageModel.Comment =
                        RTEditorGUI.TextField(new GUIContent("Stage comment: "), QuestCanvas.StartQuestStageModel.Comment);
                }

                QuestData.SaveHere = RTEditorGUI.Toggle(QuestData.SaveHere, new GUIContent("Save here: "));
            }
        }

        protected override void CreateQuestData()
        {
            // Only the comment is set; the ID and stage are filled in on the first draw on a quest
            // canvas.
            var newData = new QuestStateData
                {
                    Comment = "New Start"
                };

                QuestData = newData;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.red;
        }
    }
}
