/*
 * Editor node for a quest action that carries a plain QuestData. It declares one input and one
 * output knob of value type "QuestData", draws them and then the data in NodeGUI, and reports
 * SimpleAction through IGetActionType.
 */
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Actions
{
    [Serializable]
    [Node(false, "Quest/Actions/SimpleAction")]
    public class ActionNode : QuestNode<QuestData>, IGetActionType
    {
        /// <summary>
        /// Returned by GetID as this node type's identifier.
        /// </summary>
        private string _id = "SimpleActionNode";

        public override string GetID
        {
            get { return _id; }
        }

        public override string Title
        {
            get { return "Simple Action"; }
        }

        public override bool AutoLayout => true;

        public override string HelpUrl
        {
            get { return "https://docs.example/wiki/pages/444465196/Simple+Action"; }
        }

        public override string Tooltip
        {
            get { return "Действие которое ничего не делает, используется для отладки или как заглушка"; }
        }

        /// <summary>
        /// Input sits on the left and output on the right; both declare the "QuestData" value type.
        /// </summary>
        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob inputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right    )]
        public ValueConnectionKnob outputKnob;

        /// <summary>
        /// Each empty label takes a layout slot and the SetPosition after it places that knob at
        /// the slot, so both knobs sit on one horizontal row above the data fields.
        /// </summary>
        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            outputKnob.SetPosition();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            inputKnob.SetPosition();
            GUILayout.EndHorizontal();
            // Tells the current canvas about the change whenever GUI.changed is set at this point.
            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            
            DrawQuestData();
            GUILayout.EndVertical();
        }

        /// <summary>
        /// Seeds a new node with a plain QuestData whose only field is the Comment.
        /// </summary>
        protected override void CreateQuestData()
        {
            var data = new QuestData
            {
	            Comment = "New Simple Action"
            };
            QuestData = data;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.white;
        }

        /// <summary>
        /// Maps this editor node to the SimpleAction type.
        /// </summary>
        public Type GetActionType()
        {
            return typeof(SimpleAction);
        }
    }
}
