/*
 * Quest-editor node for an action that sets the position of the last dialog. It holds a
 * DialogPositionData whose only field edited here is Hiden, and it draws input and output knobs
 * plus that toggle. It names SetLastDialogDefaultPositionAction as its action type. New nodes
 * start with Hiden set to true and are drawn yellow.
 */
using System;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Data.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [Node(false, "Quest/Actions/SetLastDialogDefaultPositionNode")]
    public class SetLastDialogDefaultPositionNode : QuestNode<DialogPositionData>, IGetActionType

    {
        private const string Id = "SetLastDialogDefaultPositionNode";

        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left, 0f)]
        public ValueConnectionKnob InputKnob;
        
        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right, 0f)]
        public ValueConnectionKnob OutputKnob;

        public override string GetID => Id;

        public override string Title => "Set Last Dialog Default Position";

        public override bool AutoLayout => true;

        public override string HelpUrl =>
            "https://docs.example/wiki/";

        public override string Tooltip => "Устанавливает позицию показа прошлого диалога";
        
        /// <summary>
        /// Lays out the knob row first and reports changes to the canvas, then draws the quest data
        /// fields inside the same vertical group.
        /// </summary>
        public override void NodeGUI()
        {
            GUILayout.BeginVertical();

            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            OutputKnob.SetPosition();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            InputKnob.SetPosition();
            GUILayout.EndHorizontal();

            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();

            GUILayout.EndVertical();
        }

        protected override void DrawQuestData()
        {
            // Base fields are drawn before the Hiden toggle, which writes its value straight back
            // into QuestData.
            base.DrawQuestData();
            QuestData.Hiden = RTEditorGUI.Toggle(QuestData.Hiden, "Hiden");
        }

        /// <summary>
        /// New actions start with the comment "New Action" and Hiden set to true.
        /// </summary>
        protected override void CreateQuestData()
        {
            var act = new DialogPositionData()
            {
                Comment = "New Action",
                Hiden = true
            };
            QuestData = act;
        }
        
        protected override void SetNodeColor() => backgroundColor = Color.yellow;

        public Type GetActionType() => typeof(SetLastDialogDefaultPositionAction);
    }
}
