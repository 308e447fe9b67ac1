/*
 * Editor node for a debug action that stores a message and a DebugType and maps to DebugAction at
 * run time. NodeGUI places the knobs, reports GUI changes to the canvas, then draws the fields.
 * When QuestData is null it shows a label in place of the fields. Its Node attribute names no
 * canvas type.
 */
using System;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [Node(false, NodeUrl)]
    public class DebugNode : QuestNode<DebugNodeData>, IGetActionType
    {
        #region STATIC

        private const string NodeUrl = "Quest/Debug/DebugAction";
        private string _id = "DebugNode";

        #endregion

        /// <summary>
        /// Each knob accepts one "QuestData" connection: input on the left, output on the right.
        /// </summary>
        [ValueConnectionKnob("Value", Direction.In, "QuestData", ConnectionCount.Single, NodeSide.Left, 0)]
        public ValueConnectionKnob inputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", ConnectionCount.Single, NodeSide.Right, 0)]
        public ValueConnectionKnob outputKnob;

        public override string GetID => _id;
        public override string Title => "Debug Action";
        public override bool AutoLayout => true;
        public override string HelpUrl =>
            "https://docs.example/wiki/pages/606175236/Debug+Action";


        public override string Tooltip => "Действие для отладки квеста";

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(GUIContent.none);

            outputKnob.SetPosition();
            RTEditorGUI.Label(GUIContent.none);
            inputKnob.SetPosition();

            GUILayout.EndHorizontal();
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
            // The label makes a null QuestData visible in the editor, so the node is not drawn
            // blank.
            if (QuestData == null)
            {
                RTEditorGUI.Label(new GUIContent("QuestData is null"));
                return;
            }

            RTEditorGUI.Label(new GUIContent("Debug Message"));
            // The text area is at least 40 units high so that messages spanning several lines stay
            // readable.
            QuestData.DebugMessage =
                RTEditorGUI.TextArea(QuestData.DebugMessage, GUILayout.MinHeight(40));
            // EnumPopup returns a general Enum, which is cast back to DebugType before it is
            // stored.
            QuestData.DebugType =
                (DebugType) RTEditorGUI.EnumPopup("Debug type: ", QuestData.DebugType);
        }

        protected override void CreateQuestData()
        {
            QuestData = new DebugNodeData() {Comment = "New Debug Action"};
        }

        protected override void SetNodeColor()
        {
            backgroundColor = new Color32(255, 164, 32, 255);
        }


        /// <summary>
        /// Links this editor node to the runtime action that uses its message and type.
        /// </summary>
        public Type GetActionType()
        {
            return typeof(DebugAction);
        }
    }
}
