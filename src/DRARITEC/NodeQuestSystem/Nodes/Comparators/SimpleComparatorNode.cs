/*
 * Editor node with one input and fixed success and fail outputs. It edits two integers and a
 * comparison type stored in SimpleComparatorData. At run time it maps to SimpleComparatorAction
 * through GetActionType.
 */
using System;
using UnityEngine;
using DRARITEC.NodeQuestSystem.Canvas;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Nodes.AdditionalTypes;
using DRARITEC.NodeQuestSystem.Data.Comparators;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators;

namespace DRARITEC.NodeQuestSystem.Nodes.Comparators
{
    [Serializable]
    [Node(false, "Quest/Comparators/SimpleComparator", new Type[] { typeof(QuestSystemCanvasType) })]
    public class SimpleComparatorNode : QuestNode<SimpleComparatorData>, IGetActionType
    {
        // Returned by GetID.
        private readonly string _id = "SimpleComparator";

        [ValueConnectionKnob("Input", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        [ValueConnectionKnob("Output Success", Direction.Out, "QuestData", NodeSide.Right)]
        public ValueConnectionKnob OutputKnobSuccess;

        [ValueConnectionKnob("Output Fail", Direction.Out, "QuestData", NodeSide.Right)]
        public ValueConnectionKnob OutputKnobFail;

        public SimpleComparatorNode() { }

        public override string GetID => _id;

        public override bool AllowRecursion => true;
        public override string Title => "Simple Comparator";

        public override Vector2 DefaultSize => new Vector2(200, 140);

        // Places the input label and knob in a left column and both outputs in a right column,
        // then draws the value fields below. When any control changed on this pass, the canvas is
        // notified through OnNodeChange before DrawQuestData runs.
        public override void NodeGUI()
        {
            GUILayout.BeginHorizontal();

            GUILayout.BeginVertical();
            RTEditorGUI.Label(new GUIContent("Input"));
            InputKnob.SetPosition();
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            RTEditorGUI.Label(new GUIContent("Output Success"));
            OutputKnobSuccess.SetPosition();
            RTEditorGUI.Label(new GUIContent("Output Fail"));
            OutputKnobFail.SetPosition();
            GUILayout.EndVertical();

            GUILayout.EndHorizontal();

            GUILayout.BeginVertical();
            // Each field writes straight back to QuestData, so an edit is stored on the same pass
            // it is made.
            QuestData.ValueToCompare = RTEditorGUI.IntField(new GUIContent("Value To Compare"), QuestData.ValueToCompare);
            QuestData.CompareIntType = (CompareIntType)RTEditorGUI.EnumPopup(new GUIContent("Compare Type"), QuestData.CompareIntType);
            QuestData.Value = RTEditorGUI.IntField(new GUIContent("Value"), QuestData.Value);
            GUILayout.EndVertical();

            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();
        }

        // A new node compares zero with zero using Equal and carries a placeholder comment.
        protected override void CreateQuestData()
        {
            SimpleComparatorData comparatorData = new SimpleComparatorData()
            {
                Comment = "New Comparator",
                Value = 0,
                CompareIntType = CompareIntType.Equal,
                ValueToCompare = 0
            };

            QuestData = comparatorData;
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.cyan;
        }

        // Tells the runtime which action type to create for this node.
        public Type GetActionType()
        {
            return typeof(SimpleComparatorAction);
        }
    }
}
