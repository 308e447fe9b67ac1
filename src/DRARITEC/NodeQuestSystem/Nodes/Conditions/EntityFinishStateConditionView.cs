/*
 * Editor view for a condition that waits for entities to finish a chosen state. Entity selection
 * by ID or GUID, the per-entity state list and the amount rules follow the same steps as the
 * change-state view. The state list comes from the selected entity ID and is reloaded when that ID
 * changes, and choosing GUID fixes the amount at 1.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.Unity;
using NodeEditorFramework.Utilities;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    
    [Serializable]
    public class EntityFinishStateConditionView : ConditionView<EntityFinishStateCondition>
    {
        private PopupSearchState<EntityIDs> _entityIdSearchState;
        private PopupSearchState<EntitiesStates> _stateIdSearchState;
        public override void Init(Condition condition)
        {
            base.Init(condition);
            // Condition is set only here, and Refresh reads Condition.EntityId, so Init must come
            // before the first Refresh or draw.
            Condition = condition as EntityFinishStateCondition;
        }
        public override string ConditionName => "Entity Finish State";

        public override string HelpUrl
        {
            get { return "https://wiki.example/pages/603717669/Entity+Finish+State"; }
        }

        public override string ConditionTooltip => "Ожидает финиша определенного стейта";
        public override void Refresh()
        {
            base.Refresh();
            if (_entityIdSearchState == null) { _entityIdSearchState = new PopupSearchState<EntityIDs>(); }
            if (_stateIdSearchState == null) { _stateIdSearchState = new PopupSearchState<EntitiesStates>(); }

            // Only the state popup gets options derived from the entity; this method does not
            // assign the entity popup's options.
            _stateIdSearchState.DisplayedOptions = EntitySystemTools.GetEntityStates(Condition.EntityId);
            
            _entityIdSearchState.UpdateState();
            _stateIdSearchState.UpdateState();
        }
        
        public override void DrawCondition()
        {
            base.DrawCondition();
            // Creates the search states on the first draw.
            if (_stateIdSearchState == null || _entityIdSearchState == null)
                Refresh();
            
            Condition.UseGuid = RTEditorGUI.Toggle(Condition.UseGuid, "Use GUID");

            // Compared after the entity inputs below to see whether the state list needs
            // reloading.
            EntityIDs selectedEntityID = Condition.EntityId;
            if (Condition.UseGuid)
            {
                EntitySystemGUI.GuidField(ref Condition.EntityId, ref Condition.Guid, ref Condition.GameObjectName, "Entity");
            }
            else
            {
                Condition.EntityId =
                    CustomControls.PopupSearch("Entity ID:", Condition.EntityId, _entityIdSearchState);
                // Switching off GUID mode drops the stored GUID and object name.
                Condition.Guid = string.Empty;
                Condition.GameObjectName = string.Empty;
            }
            
            if (selectedEntityID != Condition.EntityId)
            {
                Refresh();
            }

            // Both checks must pass. For example, an entity ID of None, or an entity with zero
            // states, shows the "Can't get state" label and leaves EntityState as it was.
            if ((Condition.EntityId != EntityIDs.None) &&(_stateIdSearchState.DisplayedOptions.Count > 0))
            {
                Condition.EntityState =
                    CustomControls.PopupSearch("State ID:", Condition.EntityState, _stateIdSearchState);
            }
            else
            {
                RTEditorGUI.Label(new GUIContent("Can't get state for entity " + Condition.EntityId));
            }

            if (Condition.UseGuid)
            {
                // One GUID means one entity, so the amount is reset to 1 every frame and shown as
                // a label.
                Condition.Amount = 1;
                RTEditorGUI.Label(new GUIContent("Amount: " + Condition.Amount, "Количество сущностей которые должны перейти в финиш в указаном состоянии"));
            }
            else
            {
                Condition.Amount = RTEditorGUI.IntField(new GUIContent("Amount: ", "Количество сущностей которые должны перейти в финиш в указаном состоянии"), Condition.Amount);
            }
        }
    }
}
