/*
 * Editor node that lists entities whose current state should start executing and reports
 * StartEntityStateExecutionAction as its action type. Each entry in QuestData.EntityExecutionPairs
 * is matched by index with a popup state in _entitySearchState. Refresh builds that list when it
 * is empty and updates every popup. DrawQuestData adds or removes an entry together with its popup
 * state. An entry addresses its entity either by popup ID with an editable amount, or by GUID with
 * the amount fixed at 1.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.QuestActions.EntitySystem;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    [Serializable]
    [Node(false, "Quest/EntitySystem/StartEntityStateExecution", new Type[] { typeof(QuestSystemCanvasType) })]
    public class StartEntityStateExecutionNode : QuestNode<StartEntityStateExecutionQuestData>, IGetActionType
    {
        private string _id = "StartEntityStateExecution";

        // One entity popup state per entry, aligned by index with EntityExecutionPairs.
        private List<PopupSearchState<EntityIDs>> _entitySearchState;
        
        // Input on the left and output on the right, both typed "QuestData". NodeGUI positions
        // them on its first row.
        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;

        public override string Title => "Start Entity State Execution";
        public override string Tooltip
        {
            get
            {
                return "Позволяет запустить выполнение текущего состояния у выбранных сущностей.";
            }
        }

        public override string HelpUrl
        {
            get
            {
                return "https://wiki.example/quest-nodes/Start+Entity+State+Execution";
            }
        }

        public override Vector2 MinSize => new Vector2(300f, 50f);

        public override string GetID => _id;

        public override bool AutoLayout => true;

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();

            RTEditorGUI.Label(new GUIContent(string.Empty));
            InputKnob.SetPosition();

            RTEditorGUI.Label(new GUIContent(string.Empty));
            OutputKnob.SetPosition();

            GUILayout.EndHorizontal();

            // Tells the canvas that this node changed whenever a control has raised GUI.changed.
            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();
            GUILayout.EndVertical();
        }

        public override void Refresh()
        {
            base.Refresh();

            // Rebuilt only when null or empty; for example, 2 pairs give 2 popup states. QuestData
            // and its entry list must be non-null at this point.
            if (_entitySearchState == null || _entitySearchState.Count == 0)
            {
                _entitySearchState = PopupSearchState<EntityIDs>.CreateList(QuestData.EntityExecutionPairs.Count);
            }
            // Updates every popup. With no entries the list is empty and nothing happens.
            _entitySearchState.ForEach(x => x.UpdateState());
        }

        protected override void DrawQuestData()
        {
            // Built lazily before the first draw, so the popups exist before the loop indexes
            // them.
            if (_entitySearchState == null)
                Refresh();
            base.DrawQuestData();
            RTEditorGUI.Separator();

            GUILayout.BeginVertical();
            if (QuestData.EntityExecutionPairs != null && QuestData.EntityExecutionPairs.Count > 0)
            {
                for (int i = 0; i < QuestData.EntityExecutionPairs.Count; ++i)
                {
                    EntityExecutionPair element = QuestData.EntityExecutionPairs[i];

                    GUILayout.BeginVertical();
                    element.UseGuid = RTEditorGUI.Toggle(element.UseGuid, "Use GUID");
                    // In GUID mode, Amount is forced to 1 and shown as a plain label instead of an
                    // editable field.
                    if (element.UseGuid)
                    {
                        EntitySystemGUI.GuidField(ref element.EntityId, ref element.Guid, ref element.GameObjectName, "Entity");
                        element.Amount = 1;
                        RTEditorGUI.Label(new GUIContent("Amount: " + element.Amount));
                    }
                    else
                    {
                        // In ID mode the amount is editable, and the GUID and object name are
                        // cleared so the entry stores only the ID form.
                        element.EntityId = CustomControls.PopupSearch("Entity ID:", element.EntityId, _entitySearchState[i]);
                        element.Amount = RTEditorGUI.IntField("Amount:", element.Amount);
                        element.Guid = string.Empty;
                        element.GameObjectName = string.Empty;
                    }
                    element.WaitForEnd = RTEditorGUI.Toggle(element.WaitForEnd, "Wait for state end");
                    // Removes the entry and the popup state at the same index, keeping both lists
                    // aligned.
                    if (GUILayout.Button("DEL", GUILayout.Width(150f)))
                    {
                        QuestData.EntityExecutionPairs.RemoveAt(i);
                        _entitySearchState.RemoveAt(i);
                    }
                    RTEditorGUI.Separator();

                    GUILayout.EndVertical();
                }
            }

            // Appends a default entry and a new popup state so both lists grow together. The entry
            // list is created first if it is null.
            if (GUILayout.Button("ADD"))
            {
                if (QuestData.EntityExecutionPairs == null)
                    QuestData.EntityExecutionPairs = new List<EntityExecutionPair>();

                QuestData.EntityExecutionPairs.Add(new EntityExecutionPair());
                _entitySearchState.Add(new PopupSearchState<EntityIDs>(true));
            }

            GUILayout.EndVertical();
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.white;
        }
        // Starts with an empty entry list so Refresh can read its Count.
        protected override void CreateQuestData()
        {
            QuestData = new StartEntityStateExecutionQuestData()
            {
                Comment = "New start entity state execution",
                EntityExecutionPairs = new List<EntityExecutionPair>()
            };
        }

        // Names the action class that executes this node's data.
        public Type GetActionType()
        {
            return typeof(StartEntityStateExecutionAction);
        }
    }

}
