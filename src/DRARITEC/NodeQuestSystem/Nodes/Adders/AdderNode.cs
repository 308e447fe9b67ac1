/*
 * Quest-editor node that merges two quest lines into one. According to its tooltip, a signal on
 * either input passes execution on to the single output; that behaviour lives in AdderAction. It
 * has no editable fields beyond the base quest data, allows recursion, and is drawn green.
 */
using System;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Adders;
using DRARITEC.NodeQuestSystem.QuestActions.Adders;
using UnityEngine;


namespace DRARITEC.NodeQuestSystem.Nodes.Adders
{
    [Serializable]
    [Node(false, "Quest/Adders/Adder", typeof(QuestSystemCanvasType))]
    public class AdderNode : QuestNode<AdderData>, IGetActionType
    {
        private string _id = "AdderNode";
        
        [ValueConnectionKnob("Input 1", Direction.In, "QuestData", NodeSide.Left, 0f)]
        public ValueConnectionKnob inputKnob1;
        
        [ValueConnectionKnob("Input 2", Direction.In, "QuestData", NodeSide.Left, 0f)]
        public ValueConnectionKnob inputKnob2;
        
        [ValueConnectionKnob("Output", Direction.Out, "QuestData", NodeSide.Right, 0f)]
        public ValueConnectionKnob outputKnob;

        public override string GetID => _id;
        
        public override string Title => "Adder";

        public override string Tooltip =>
            "Простой сумматор. Имеет два входа, по сигналу на любом из входов передает выполнение далее на один выход.";

        public override string HelpUrl =>
            "https://docs.example/wiki/pages/444563517/Adder";

        /// <summary>
        /// Allows connections that lead back into this node, so a quest line can loop through the
        /// adder.
        /// </summary>
        public override bool AllowRecursion => true;

        public override bool AutoLayout => true;

        /// <summary>
        /// Uses two columns: labelled input knobs on the left and the output knob on the right.
        /// Each SetPosition aligns its knob with the label drawn just before it.
        /// </summary>
        public override void NodeGUI()
        {
            GUILayout.BeginHorizontal();
            
            GUILayout.BeginVertical();
            
            RTEditorGUI.Label(new GUIContent("Input 1"));
            inputKnob1.SetPosition();
            
            RTEditorGUI.Label(new GUIContent("Input 2"));
            inputKnob2.SetPosition();
            
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            
            RTEditorGUI.Label(new GUIContent(string.Empty));
            outputKnob.SetPosition();

            GUILayout.EndVertical();
            
            GUILayout.EndHorizontal();
            
            // Only controls drawn above are covered by this check, because DrawQuestData runs
            // after it.
            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();
        }

        protected override void CreateQuestData()
        {
            var newAdder = new AdderData()
            {
                Comment = "New Adder"
            };
            
            QuestData = newAdder;
        }
        
        protected override void SetNodeColor() => backgroundColor = Color.green;

        public Type GetActionType() => typeof(AdderAction);
    }
}
