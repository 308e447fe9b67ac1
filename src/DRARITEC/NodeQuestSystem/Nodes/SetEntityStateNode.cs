/*
 * Editor node that edits a list of entity-to-state assignments and reports SetEntityStateAction as
 * its action type. Each entry in QuestData.EntityIdStatePairs is matched by index with three
 * editor-only lists: an entity popup state, a state popup state, and the cached states available
 * for that entity. Refresh builds those lists when they are empty and reloads the available states
 * for every entry. DrawQuestData draws each entry, reloads one entry's states when its entity
 * changes, and adds or removes an element in all four lists together so their indices stay
 * aligned.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.EntitySystem;
using DRARITEC.NodeQuestSystem.Extensions;
using DRARITEC.NodeQuestSystem.QuestActions.EntitySystem;
using DRARITEC.Unity;
using NodeEditorFramework;
using NodeEditorFramework.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes
{
    [Serializable]
    [Node(false, "Quest/EntitySystem/SetEntityState", new Type[] { typeof(QuestSystemCanvasType) })]
    public class SetEntityStateNode : QuestNode<SetEntityStateQuestData>, IGetActionType
    {
        private string _id = "SetEntityStateNode";

        // Список отображения состояния сущностей
        private List<PopupSearchState<EntityIDs>> _entityIdSearchStates;
        // Popup state for each entry's state choice. RefreshStates replaces its option list.
        private List<PopupSearchState<EntitiesStates>> _stateIdSearchStates;
        // Доступные состояния для установки
        private List<List<EntitiesStates>> _modelsStates;

        // Input on the left and output on the right, both typed "QuestData". NodeGUI positions
        // them on its first row.
        [ValueConnectionKnob("Value", Direction.In, "QuestData", NodeSide.Left)]
        public ValueConnectionKnob InputKnob;

        [ValueConnectionKnob("Value", Direction.Out, "QuestData", NodeSide.Right)]
        public ValueConnectionKnob OutputKnob;
        public SetEntityStateNode() 
        { }
        public override string GetID => _id;
        public override string Title => "Set Entity State";
        public override string Tooltip
        {
            get
            {
                return "Измение состояние сущности в сохранении или на сцене при помощи ID или GUID-а";
            }
        }

        public override string HelpUrl
        {
            get
            {
                return "https://wiki.example/quest-nodes/Set+Entity+State";
            }
        }

        public override Vector2 MinSize => new Vector2(300f, 50f);
        public override bool AutoLayout => true;

        // Each editor list is rebuilt only when it is null or empty, so a non-empty list is kept
        // as it is. CopyParams nulls them first to force a rebuild. CreateList receives the entry
        // count; for example, 3 pairs give 3 popup states.
        public override void Refresh()
        {
            base.Refresh();

            #region Check lists
            if (_stateIdSearchStates == null || _stateIdSearchStates.Count == 0)
            {
                _stateIdSearchStates = PopupSearchState<EntitiesStates>.CreateList(QuestData.EntityIdStatePairs.Count);
            }
            if (_entityIdSearchStates == null || _entityIdSearchStates.Count == 0)
            {
                _entityIdSearchStates = PopupSearchState<EntityIDs>.CreateList(QuestData.EntityIdStatePairs.Count);
            }
            if (_modelsStates == null || _modelsStates.Count == 0)
                _modelsStates = QuestData.EntityIdStatePairs.Select(x => new List<EntitiesStates>()).ToList();
            #endregion

            // Reads QuestData without a null check, so Refresh must run only after a payload
            // exists.
            for (int i = 0; i < QuestData.EntityIdStatePairs.Count; i++)
            {                                
                RefreshStates(i, QuestData.EntityIdStatePairs[i].EntityId);
            }
        }

        // Loads the states defined for the entity into slot i, points that entry's state popup at
        // them, and updates both popups. i must be a valid index in all three editor lists.
        private void RefreshStates(int i, EntityIDs entityId)
        {
            _modelsStates[i] = EntitySystemTools.GetEntityStates(entityId);
            _stateIdSearchStates[i].DisplayedOptions = _modelsStates[i];
            _stateIdSearchStates[i].UpdateState();
            _entityIdSearchStates[i].UpdateState();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (QuestData == null) return;
        }

        public override void NodeGUI()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            RTEditorGUI.Label(new GUIContent(string.Empty));
            // The empty labels lay out the row on which each knob is then positioned.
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

        protected override void DrawQuestData()
        {
            if (QuestData == null) return;
            base.DrawQuestData();

            // Builds the editor lists lazily the first time the node is drawn without them.
            if (_stateIdSearchStates == null || _entityIdSearchStates == null)
                Refresh();

            RTEditorGUI.Separator();
            GUILayout.BeginVertical();

            QuestData.IsCaching = RTEditorGUI.Toggle(QuestData.IsCaching, new GUIContent("Is caching", "Вкл/выкл операции кэширования"));
            RTEditorGUI.Separator();

            if (QuestData.EntityIdStatePairs != null && QuestData.EntityIdStatePairs.Count > 0)
            {
                for (int i = 0; i < QuestData.EntityIdStatePairs.Count; ++i)
                {
                    EntityIdStatePair element = QuestData.EntityIdStatePairs[i];

                    GUILayout.BeginVertical();
                    element.UseGuid = RTEditorGUI.Toggle(element.UseGuid, "Use GUID");

                    // Keeps the entity from before editing, so that a change can trigger a state
                    // reload below.
                    var prevId = element.EntityId;
                    // In ID mode the popup picks the ID, and the GUID and object name are cleared
                    // so only the ID is stored. In GUID mode, GuidField updates the ID, GUID and
                    // name together by ref.
                    if (!element.UseGuid)
                    {   // Обнуление данных для GUID
                        element.EntityId = CustomControls.PopupSearch("Entity ID:", element.EntityId, _entityIdSearchStates[i]);

                        element.GameObjectName = String.Empty;
                        element.Guid = String.Empty;
                    }
                    else
                    {
                        EntitySystemGUI.GuidField(ref element.EntityId, ref element.Guid, ref element.GameObjectName, "Entity");
                    }

                    // When the entity changed, its states are reloaded so the state popup offers
                    // only states defined for the new entity.
                    if (prevId != element.EntityId)
                        RefreshStates(i, element.EntityId);

                    // The state popup appears only for a real entity with at least one cached
                    // state. Otherwise a label is shown and EntitiesState keeps its previous
                    // value.
                    if (element.EntityId != EntityIDs.None && _modelsStates[i].Count > 0)
                    {
                        element.EntitiesState = CustomControls.PopupSearch("State ID:", element.EntitiesState, _stateIdSearchStates[i]);
                    }
                    else
                    {
                        RTEditorGUI.Label(new GUIContent("Entity " + element.EntityId + " has no states!"));
                    }

                    element.InSave = RTEditorGUI.Toggle(element.InSave, new GUIContent("In save", "Изменения произойдут в сохранении игрока"));
                    element.IsImmediate = RTEditorGUI.Toggle(element.IsImmediate, new GUIContent("Is Immediate", "Состояние будет запущено сразу после смены"));
                    // Removes the entry and the element at the same index in each editor list,
                    // keeping all four aligned.
                    if (GUILayout.Button("DEL", GUILayout.Width(150f)))
                    {
                        QuestData.EntityIdStatePairs.RemoveAt(i);

                        _modelsStates.RemoveAt(i);
                        _stateIdSearchStates.RemoveAt(i);
                        _entityIdSearchStates.RemoveAt(i);
                    }
                    RTEditorGUI.Separator();

                    GUILayout.EndVertical();
                }
            }

            // Appends a default entry plus matching editor list elements. The new state cache
            // starts empty, so the "has no states" label shows until the entity changes or Refresh
            // runs.
            if (GUILayout.Button("ADD"))
            {
                if (QuestData.EntityIdStatePairs == null)
                    QuestData.EntityIdStatePairs = new List<EntityIdStatePair>();

                QuestData.EntityIdStatePairs.Add(new EntityIdStatePair());
                _modelsStates.Add(new List<EntitiesStates>());
                _stateIdSearchStates.Add(new PopupSearchState<EntitiesStates>(false));
                _entityIdSearchStates.Add(new PopupSearchState<EntityIDs>(false));
            }

            GUILayout.EndVertical();
        }

        protected override void SetNodeColor()
        {
            backgroundColor = Color.white;
        }
        // Default payload with an empty entry list, so Refresh and DrawQuestData can read its
        // Count.
        protected override void CreateQuestData()
        {
            QuestData = new SetEntityStateQuestData()
            {
                Comment = "New set entity states",
                EntityIdStatePairs = new List<EntityIdStatePair>()
            };
        }

        // Names the action class that executes this node's data.
        public Type GetActionType()
        {
            return typeof(SetEntityStateAction);
        }

        // After the payload is copied, the editor lists are dropped and Refresh rebuilds them from
        // the copied entries.
        public override void CopyParams(Node node)
        {
            base.CopyParams(node);

            _entityIdSearchStates = null;
            _modelsStates = null;
            _stateIdSearchStates = null;

            Refresh();
        }
    }
}
