/*
 * Quest-editor node that joins any number of quest lines into one output; AdvancedAdderAction does
 * the joining. Each input is a dynamic connection port wrapped in an AdvancedKnob, and the
 * AdvancedKnobs list must stay in step with dynamicConnectionPorts. The Add button, RemoveInput
 * and RecreateConnections keep the two in step. NodeGUI first rebuilds the list from the ports
 * when the list is null. It then draws the add button, the output knob, and one labelled row with
 * a remove button for each input.
 */
using System;
using System.Collections.Generic;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Adders;
using DRARITEC.NodeQuestSystem.Nodes.AdditionalTypes;
using DRARITEC.NodeQuestSystem.QuestActions.Adders;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Adders
{
    [Serializable]
    [Node(false, "Quest/Adders/AdvancedAdder", typeof(QuestSystemCanvasType))]
    public class AdvancedAdderNode : QuestNode<AdvancedAdderData>, IGetActionType
    {
        private string _id = "AdvancedAdderNode";
        
        [ValueConnectionKnob("Output", Direction.Out, "QuestData", NodeSide.Right, 0f)]
        public ValueConnectionKnob outputKnob;

        /// <summary>
        /// Holds one entry per dynamic input port, in port order. It may be null until OnCreate
        /// creates it or RecreateConnections rebuilds it.
        /// </summary>
        public List<AdvancedKnob> AdvancedKnobs;

        public override Vector2 DefaultSize => new Vector2(220, _height);

        /// <summary>
        /// Node height grows by 20 per input on top of an 80 base; three inputs give 3 * 20 + 80 =
        /// 140.
        /// </summary>
        private float _height => AdvancedKnobs == null ? 80f : AdvancedKnobs.Count * 20 + 80;
        
        public override string GetID => _id;
        
        public override string Title => "Advanced Adder";

        public override string Tooltip =>
            "Нода с переменным количеством входов, позволяет соеденить несколько линий квеста в одну";

        public override string HelpUrl =>
            "https://docs.example/wiki/pages/444629047/Advanced+Adder";

        public override bool AllowRecursion => true;

        public override bool AutoLayout => true;

        public override void NodeGUI()
        {
            // Runs first so the rows below have a list to draw when only the ports exist.
            RecreateConnections();
            DrawQuestData();

            GUILayout.BeginVertical();


            GUILayout.BeginHorizontal();

            if (GUILayout.Button("Add input knob"))
            {
                if (AdvancedKnobs == null)
                    AdvancedKnobs = new List<AdvancedKnob>();
                // New inputs are created as QuestData-typed dynamic ports with an empty name;
                // their row label is set during drawing.
                AdvancedKnobs.Add(new AdvancedKnob()
                {
                    IsButtonPressed = false,
                    Knob = CreateConnectionKnob(new ValueConnectionKnobAttribute("", Direction.In, "QuestData")) as ValueConnectionKnob,
                    KnobLabel = String.Empty
                });
            }
            RTEditorGUI.Label(new GUIContent(string.Empty));
            outputKnob.SetPosition();
            

            GUILayout.EndHorizontal();

            if (AdvancedKnobs != null)
            {
                for (int i = 0; i < AdvancedKnobs.Count; i++)
                {
                    // Labels are renumbered on every draw, so after removing Input 2 of three, the
                    // old Input 3 shows as Input 2.
                    AdvancedKnobs[i].KnobLabel = "Input " + (i + 1);

                    GUILayout.BeginHorizontal();

                    
                    RTEditorGUI.Label(new GUIContent(AdvancedKnobs[i].KnobLabel));
                    AdvancedKnobs[i].IsButtonPressed = GUILayout.Button("-", GUILayout.Width(20), GUILayout.Height(20));

                    if (AdvancedKnobs[i].IsButtonPressed)
                    {
                        // Removes the entry at i while the loop is still running, which shifts
                        // every later entry down one index.
                        RemoveInput(i);
                    }


                    GUILayout.EndHorizontal();

                    // After a removal, i may be past the end of the list, so the knob is
                    // positioned only when an entry is still present at i.
                    if (i >= AdvancedKnobs.Count || AdvancedKnobs[i] == null ||
                        !AdvancedKnobs.Contains(AdvancedKnobs[i])) continue;

                    AdvancedKnobs[i].Knob.SetPosition();
                }
            }

            GUILayout.EndVertical();
            
            GUILayout.Space(15f);

            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);
        }

        /// <summary>
        /// Deletes the port before removing the list entry, because the knob is read from that
        /// entry. Does nothing when the list is null or empty.
        /// </summary>
        private void RemoveInput(int inputNumber)
        {
            if (AdvancedKnobs == null || AdvancedKnobs.Count <= 0)
                return;

            DeleteConnectionPort(AdvancedKnobs[inputNumber].Knob);
            
            AdvancedKnobs.RemoveAt(inputNumber);

        }

        /// <summary>
        /// Rebuilds AdvancedKnobs from the existing dynamic ports when ports exist but the list is
        /// null. A non-null list, even an empty one, is left as it is, and with no ports nothing
        /// happens.
        /// </summary>
        private void RecreateConnections()
        {
            if (dynamicConnectionPorts == null || dynamicConnectionPorts.Count <= 0)
                return;

            if (AdvancedKnobs != null)
                return;
            
            AdvancedKnobs = new List<AdvancedKnob>();

            foreach (var item in dynamicConnectionPorts)
            {
                AdvancedKnobs.Add(new AdvancedKnob()
                {
                    IsButtonPressed = false,
                    Knob = item as ValueConnectionKnob,
                    KnobLabel = String.Empty
                });
            }
        }

        /// <summary>
        /// Makes sure a new node has its colour, its quest data and an input list.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            SetNodeColor();
            if (QuestData == null)
                CreateQuestData();
            
            if (AdvancedKnobs == null)
                AdvancedKnobs = new List<AdvancedKnob>();

            RecreateConnections();
        }

        protected override void CreateQuestData()
        {
            var newAdder = new AdvancedAdderData()
            {
                Comment = "New Advanced Adder"
            };
            
            QuestData = newAdder;
        }
        
        protected override void SetNodeColor() => backgroundColor = Color.green;
        
        public Type GetActionType() => typeof(AdvancedAdderAction);
    }
}
