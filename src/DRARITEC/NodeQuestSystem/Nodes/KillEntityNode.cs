/*
 * Defines a quest-graph node, listed as "Quest/EntitySystem/KillEntity" on the quest canvas, whose
 * data is a list of KillEntityPair entries and whose action type is KillEntityAction. NodeGUI
 * draws the QuestData input and output knobs in one row, then the data editor, where each pair
 * gets its own popup search state. The _entityIdSearchState list runs parallel to
 * QuestData.KillEntityPairs: ADD and DEL change both lists at the same index, so popup i always
 * serves pair i. CreateQuestData starts a new node with an empty pair list.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.Nodes;
using DRARITEC.NodeQuestSystem.QuestActions.EntitySystem;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    [Serializable]
    [Node(false, "Quest/EntitySystem/KillEntity", new Type[] { typeof(QuestSystemCanvasType) })]
    public class KillEntityNode : QuestNode<KillEntityQuestData>, IGetActionType
    {
        // Reports KillEntityAction as the action type tied to this node.
        public Type GetActionType()
        { return typeof(KillEntityAction); }

        private string _id = "KillEntityNode";
        public override string GetID { get { return _id; } }

        public override string Title
        {
            get
            {
                return "Kill Entity";
            }
        }
        public override string Tooltip
        {
            get
            {
                return "Убивает указанные сущности";
            }
        }
        public override string HelpUrl
        {
            get
            {
                return
                    "https://docs.example/wiki/pages/606273537/Kill+Entity";
            }
        }
        public override Vector2 MinSize
        {
            get
            {
                return new Vector2(300f, 50f);
            }
        }

        public override bool AutoLayout { get { return true; } }

        // Holds one popup state per pair, indexed like QuestData.KillEntityPairs.
        private List<PopupSearchState<EntityIDs>> _entityIdSearchState;

        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob InputKnob;
        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();

            GUILayout.BeginHorizontal();

            RTEditorGUI.Label(new GUIContent(string.Empty));
            InputKnob.SetPosition();

            RTEditorGUI.Label(new GUIContent(string.Empty));
            OutputKnob.SetPosition();

            GUILayout.EndHorizontal();

            // The canvas is notified of a change only when GUI.changed is set at this point in the
            // draw.
            if (GUI.changed)
                NodeEditor.curNodeCanvas.OnNodeChange(this);

            DrawQuestData();

            GUILayout.EndVertical();
        }

        public override void Refresh()
        {
            base.Refresh();

            // The list is built by CreateList from the current pair count only when it is missing
            // or empty; an existing non-empty list is kept, and each state is then updated.
            if (_entityIdSearchState == null || _entityIdSearchState.Count == 0)
            {
                _entityIdSearchState = PopupSearchState<EntityIDs>.CreateList(QuestData.KillEntityPairs.Count);
            }

            _entityIdSearchState.ForEach(x => x.UpdateState());
        }

        protected override void DrawQuestData()
        {
            // Drawing can come before any Refresh, so the list is created here first.
            if (_entityIdSearchState == null)
            {
                Refresh();
            }

            base.DrawQuestData();

            RTEditorGUI.Separator();

            GUILayout.BeginVertical();

            QuestData.IsCaching = RTEditorGUI.Toggle(QuestData.IsCaching, new GUIContent("Is caching", "Вкл/выкл операции кэширования"));
            RTEditorGUI.Separator();

            if (QuestData.KillEntityPairs != null)
            {
                if (QuestData.KillEntityPairs.Count > 0)
                {
                    for (int i = 0; i < QuestData.KillEntityPairs.Count; i++)
                    {
                        KillEntityPair data = QuestData.KillEntityPairs[i];

                        GUILayout.BeginVertical();

                        // In each pair, IsAll hides the GUID toggle, GUID mode edits the entity
                        // through ref parameters, and ID mode clears the stored GUID and game
                        // object name.
                        data.IsAll = RTEditorGUI.Toggle(data.IsAll, "Is ALL entities");
                        if (!data.IsAll)
                        {
                            data.UseGuid = RTEditorGUI.Toggle(data.UseGuid, "Use GUID");
                        }

                        if (!data.UseGuid)
                        {
                            data.EntityId = CustomControls.PopupSearch("Entity ID:", data.EntityId,
                                _entityIdSearchState[i]);

                            data.Guid = string.Empty;
                            data.GameObjectName = string.Empty;
                        }
                        else
                        {
                            EntitySystemGUI.GuidField(ref data.EntityId, ref data.Guid, ref data.GameObjectName, "Entity");
                        }

                        // IsAll leaves Amount untouched and shows a label, ID mode lets the user
                        // edit Amount, and GUID mode, reached only when IsAll is false, fixes
                        // Amount at 1.
                        if (data.IsAll)
                        {
                            RTEditorGUI.Label(new GUIContent("Amount: ALL ENTITIES!"));
                        }
                        else if (!data.UseGuid)
                        {
                            data.Amount = RTEditorGUI.IntField("Amount: ",
                                data.Amount);
                        }
                        else
                        {
                            data.IsAll = false;
                            data.Amount = 1;
                            RTEditorGUI.Label(new GUIContent("Amount: " + data.Amount));
                        }

                        if (GUILayout.Button("DEL", GUILayout.Width(150)))
                        {
                            // The pair and its popup state are removed at the same index, so the
                            // two lists stay aligned.
                            QuestData.KillEntityPairs.RemoveAt(i);
                            _entityIdSearchState.RemoveAt(i);
                        }

                        RTEditorGUI.Separator();

                        GUILayout.EndVertical();
                    }
                }
            }

            if (GUILayout.Button("ADD"))
            {
                // ADD creates the pair list if it is null, then appends a new pair together with a
                // matching popup state.
                if (QuestData.KillEntityPairs == null)
                {
                    QuestData.KillEntityPairs = new List<KillEntityPair>();
                }

                QuestData.KillEntityPairs.Add(new KillEntityPair());
                _entityIdSearchState.Add(new PopupSearchState<EntityIDs>(false));
            }

            GUILayout.EndVertical();
        }

        protected override void SetNodeColor()
        {
            // Kill-entity nodes use a white background.
            backgroundColor = Color.white;
        }

        protected override void CreateQuestData()
        {
            // A fresh node starts with a default comment and an empty, non-null pair list, so the
            // pair loop draws nothing until ADD is pressed.
            KillEntityQuestData data = new KillEntityQuestData()
            {
                Comment = "New kill entity",
                KillEntityPairs = new List<KillEntityPair>()
            };

            QuestData = data;
        }
    }
}
