/*
 * A minimal condition view that casts its condition to SimpleCondition and draws one text field
 * bound to SimpleCondTest.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class SimpleConditionView : ConditionView<SimpleCondition>
    {
        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as SimpleCondition;
        }

        public override void DrawCondition()
        {
            base.DrawCondition();

            // The field's return value is stored on every draw, so edits take effect immediately.
            Condition.SimpleCondTest = RTEditorGUI.TextField(new GUIContent("test"), Condition.SimpleCondTest);
        }
    }
}
