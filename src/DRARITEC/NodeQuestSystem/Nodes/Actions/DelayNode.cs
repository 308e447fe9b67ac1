/*
 * Editor node for a delay action that stores one float, Delay, and maps to DelayAction at run
 * time. NodeGUI places the in and out knobs, reports GUI changes to the canvas, then draws the
 * delay field through DrawQuestData. The node keeps no editor state beyond the knobs.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [NodeEditorFramework.Node(false, NodeUrl, new Type[] {typeof(Canvas.QuestSystemCanvasType)})]
    public class DelayNode : QuestNode<DelayQuestData>, IGetActionType
    {
        #region STATIC

        private const string NodeUrl = "Quest/Actions/Delay";
        private string _id = "Delay";

        #endregion

        [NodeEditorFramework.ValueConnectionKnob("Value", NodeEditorFramework.Direction.In, "QuestData",
            ConnectionCount.Single, NodeSide.Left)]
        public ValueConnectionKnob inputKnob;

        [NodeEditorFramework.ValueConnectionKnob("Value", NodeEditorFramework.Direction.Out, "QuestData",
            ConnectionCount.Single, NodeSide.Right)]
        public ValueConnectionKnob outputKnob;

        public override string GetID => _id;
        public override string Title => "Delay Action";
        // The tooltip and the field hint both say the wait ignores timescale; that behavior lies
        // in DelayAction, not in this node.
        public override string Tooltip => "Ждет указаное количество секунд, игнорируя timescale";

        public override string HelpUrl =>
            "https://docs.example/wiki/pages/444465214/Delay";

        public override bool AutoLayout => true;

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(GUIContent.none);

            outputKnob.SetPosition();
            RTEditorGUI.Label(GUIContent.none);
            inputKnob.SetPosition();

            GUILayout.EndHorizontal();
            // The change check runs before the delay field is drawn, so it covers the knob layout
            // above.
            if (GUI.changed)
            {
                NodeEditor.curNodeCanvas.OnNodeChange(this);
            }

            DrawQuestData();

            GUILayout.EndVertical();
        }

        protected override void CreateQuestData()
        {
            QuestData = new DelayQuestData() {Comment = "New delay"};
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.white;
        }

        protected override void DrawQuestData()
        {
            base.DrawQuestData();
            if (QuestData == null)
                return;

            // FloatField accepts any float, including zero and negative values; no range is
            // enforced here.
            QuestData.Delay = RTEditorGUI.FloatField(
                new GUIContent("Delay: ", "Delay always ignore timescale"),
                QuestData.Delay);
        }


        // Links this editor node to the runtime action that performs the wait.
        public Type GetActionType()
        {
            return typeof(DelayAction);
        }
    }
}
