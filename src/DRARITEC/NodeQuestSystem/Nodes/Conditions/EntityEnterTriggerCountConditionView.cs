/*
 * Editor view for a condition on entities entering or leaving a trigger a set number of times. The
 * trigger is picked by ID or by GUID. The entity is the current player character, any entity, or
 * one entity picked by ID or GUID. Enter/Exit toggles and a count finish the form. Refresh fills
 * the trigger popup with Trigger entities and the entity popup with characters, playable
 * characters and items.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.Unity;
using NodeEditorFramework.Utilities;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    
    [Serializable]
    public class EntityEnterTriggerCountConditionView : ConditionView<EntityEnterTriggerCountCondition>
    {
        /// <summary>
        /// Both popups list entity IDs, but Refresh fills them from different entity types.
        /// </summary>
        private PopupSearchState<EntityIDs> _triggerIdState;
        private PopupSearchState<EntityIDs> _entityIdState;
        
        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as EntityEnterTriggerCountCondition;
        }
        
        public override string ConditionName => "Entity Enter or Exit Trigger Count";

        public override string HelpUrl => "https://wiki.example/pages/492994565/Entity+Trigger+Enter+or+Exit";

        public override void Refresh()
        {
            base.Refresh();
            if (_entityIdState == null) { _entityIdState = new PopupSearchState<EntityIDs>(); }
            if (_triggerIdState == null) { _triggerIdState = new PopupSearchState<EntityIDs>(); }

            // Only these three types are offered as the entity that enters or leaves the trigger.
            var entityTypes = new List<EntityType>()
            {
                EntityType.Character,
                EntityType.PlaybleCharacter,
                EntityType.Item
            };
            
            _entityIdState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByTypes(entityTypes);
            _triggerIdState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Trigger);
            
            _entityIdState.UpdateState();
            _triggerIdState.UpdateState();
        }
        
        public override void DrawCondition()
        {
            base.DrawCondition();
            // If either state is missing, Refresh has not run yet.
            if (_triggerIdState == null ||
                _entityIdState == null
            )
            {
                Refresh();
            }

            
            Condition.UseTriggerGuid = RTEditorGUI.Toggle(Condition.UseTriggerGuid, "Use Trigger GUID");
            if (Condition.UseTriggerGuid)
            {
                EntitySystemGUI.GuidField(ref Condition.TriggerId, ref Condition.TriggerGuid, ref Condition.TriggerGameObjectName, "Trigger");
            }
            else
            {
                Condition.TriggerId = CustomControls.PopupSearch("Trigger ID:", Condition.TriggerId, _triggerIdState);
                // Picking by ID clears the trigger GUID and object name, so only one way of naming
                // the trigger stays in the condition.
                Condition.TriggerGuid = string.Empty;
                Condition.TriggerGameObjectName = string.Empty;
            }

            Condition.UsePlayerCurrentCharacter = RTEditorGUI.Toggle(Condition.UsePlayerCurrentCharacter,
                new GUIContent("Use current player char:", "If selected system will use current player character"));

            // When the current player character is used, the whole entity section is skipped and
            // its fields keep their previous values.
            if (!Condition.UsePlayerCurrentCharacter)
            {
                Condition.IsAnyEntity = RTEditorGUI.Toggle(Condition.IsAnyEntity, "Use ANY entity");

                // In ANY mode only the count is drawn before the method returns. The
                // specific-entity fields, the Enter/Exit toggles and the final Count field are not
                // drawn in this mode.
                if (Condition.IsAnyEntity)
                {
                    Condition.TriggeringAmount = RTEditorGUI.IntField("Count: ", Condition.TriggeringAmount);
                    return;
                }

                Condition.UseEntityGuid = RTEditorGUI.Toggle(Condition.UseEntityGuid, "Use Entity GUID");
            

                if (Condition.UseEntityGuid)
                {
                    EntitySystemGUI.GuidField(ref Condition.EntityId, ref Condition.EntityGuid,
                        ref Condition.EntityGameObjectName, "Entity");
                }
                else
                {
                    Condition.EntityId =
                        CustomControls.PopupSearch("Entity ID:", Condition.EntityId, _entityIdState);
                    // As with the trigger, picking the entity by ID drops its GUID and object
                    // name.
                    Condition.EntityGuid = string.Empty;
                    Condition.EntityGameObjectName = string.Empty;
                }
            }

            
            // Enter and Exit are independent toggles, so both, one or neither can be set.
            Condition.Enter = RTEditorGUI.Toggle(Condition.Enter, "Enter trigger");
            Condition.Exit = RTEditorGUI.Toggle(Condition.Exit, "Exit trigger");
            
            Condition.TriggeringAmount = RTEditorGUI.IntField("Count: ", Condition.TriggeringAmount);
            // Counts below 1 become 1; for example, 0 or -3 is stored as 1.
            if (Condition.TriggeringAmount <= 0)
            {
                Condition.TriggeringAmount = 1;
            }
        }
    }
}
