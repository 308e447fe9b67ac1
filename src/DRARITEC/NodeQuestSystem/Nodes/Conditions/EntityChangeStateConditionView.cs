/*
 * Editor view for a condition that waits for entities to move into a chosen state. The user picks
 * an entity by ID or by GUID, then a state from the list that belongs to that entity, then an
 * amount. Refresh fills the state list for the current entity ID. DrawCondition calls Refresh
 * again whenever the ID changes, so the state popup lists the states of the entity just picked.
 * Choosing GUID pins the amount to 1.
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
    public class EntityChangeStateConditionView : ConditionView<EntityChangeStateCondition>
    {
        /// <summary>
        /// Search states for the two popups. They are created in Refresh and kept across frames.
        /// </summary>
        private PopupSearchState<EntityIDs> _entityIdSearchState;
        private PopupSearchState<EntitiesStates> _stateIdSearchState;
        public override void Init(Condition condition)
        {
            // Condition is set only here, so Refresh and DrawCondition both depend on Init having
            // run first.
            base.Init(condition);
            Condition = condition as EntityChangeStateCondition;
        }
        public override string ConditionName => "Entity Change State";

        public override string HelpUrl
        {
            get
            {
                return
                    "https://wiki.example/pages/444399738/Entity+Change+State";
            }
        }

        public override string ConditionTooltip =>
            "Ожидает перевода выбраной сущности в выбраное состояние. Сущности будут проверены при инициализации состояния, если условия состояния не удовлетворены, то оно будет ждать смены состояния." +
            "Если указан GUID будет количество сущностей всегда будет 1";

        public override void Refresh()
        {
            base.Refresh();
            if (_entityIdSearchState == null) { _entityIdSearchState = new PopupSearchState<EntityIDs>(); }
            if (_stateIdSearchState == null) { _stateIdSearchState = new PopupSearchState<EntitiesStates>(); }

            // The state options depend on the entity ID, so this is the step that must rerun
            // whenever the ID changes.
            _stateIdSearchState.DisplayedOptions = EntitySystemTools.GetEntityStates(Condition.EntityId);
            
            // Called after the options are assigned, so each popup state is updated with the
            // current list.
            _entityIdSearchState.UpdateState();
            _stateIdSearchState.UpdateState();
        }
        
        public override void DrawCondition()
        {
            base.DrawCondition();
            // Creates the search states on the first draw.
            if (_entityIdSearchState == null || _stateIdSearchState == null)
                Refresh();
            
            Condition.UseGuid = RTEditorGUI.Toggle(Condition.UseGuid, "Use GUID");

            // The previous ID is kept so that a change made by either input below can be detected.
            EntityIDs selectedEntityID = Condition.EntityId;
            if (Condition.UseGuid)
            {
                EntitySystemGUI.GuidField(ref Condition.EntityId, ref Condition.Guid, ref Condition.GameObjectName, "Entity");
            }
            else
            {
                Condition.EntityId =
                    CustomControls.PopupSearch("Entity ID:", Condition.EntityId, _entityIdSearchState);
                // Clearing the GUID and object name when GUID mode is off leaves only the ID as
                // the way the entity is named.
                Condition.Guid = string.Empty;
                Condition.GameObjectName = string.Empty;
            }
            
            // Example: with entity A selected, the user picks B. selectedEntityID is A and
            // Condition.EntityId is B, so Refresh reloads B's states before the state popup is
            // drawn in the same frame.
            if (selectedEntityID != Condition.EntityId)
            {
                Refresh();
            }

            // With no entity, or an entity that has no states, there is nothing to choose. A
            // message is shown instead and EntityState keeps its value.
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
                // A GUID names one specific entity, so the amount is fixed at 1 and shown
                // read-only.
                Condition.Amount = 1;
                RTEditorGUI.Label(new GUIContent("Amount: " + Condition.Amount, "Количество сущностей которые должны перейти или находится в выбраном состоянии"));
            }
            else
            {
                Condition.Amount = RTEditorGUI.IntField(new GUIContent("Amount: ", "Количество сущностей которые должны перейти или находится в выбраном состоянии"), Condition.Amount);
            }
        }
    }
}
