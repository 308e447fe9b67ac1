/*
 * Editor view for a condition on entities staying inside a trigger. It also acts as a
 * flagged-condition view and draws an "Is Flagged" toggle right below the header. The trigger is
 * chosen by ID or GUID. The entity is the current player character, any entity with a count, or
 * one entity by ID or GUID. EntityCount is fixed at 1 whenever a single entity is implied, whether
 * by GUID or by the current player character.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.Unity;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class TriggerStayView : ConditionView<TriggerStayCondition>, IFlaggedConditionView
    {
        /// <summary>
        /// Filled in Refresh: the trigger popup from Trigger entities, the entity popup from
        /// characters, playable characters and items.
        /// </summary>
        private PopupSearchState<EntityIDs> _triggerSearchState;
        private PopupSearchState<EntityIDs> _entitySearchState;
        

        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as TriggerStayCondition;
        }
        public override string HelpUrl => "https://wiki.example/pages/606076966/Stay+In+Trigger";
        public override string ConditionName => "Stay In Trigger";

        public override void Refresh()
        {
            base.Refresh();
            if (_triggerSearchState == null) { _triggerSearchState = new PopupSearchState<EntityIDs>(); }
            if (_entitySearchState == null) { _entitySearchState = new PopupSearchState<EntityIDs>(); }

            var entityTypes = new List<EntityType>()
            {
                EntityType.Character,
                EntityType.PlaybleCharacter,
                EntityType.Item
            };
            
            _entitySearchState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByTypes(entityTypes);
            _triggerSearchState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Trigger);
            
            
            _triggerSearchState.UpdateState();
            _entitySearchState.UpdateState();
        }
        
        public override void DrawCondition()
        {
            // Refresh creates both states together, so checking one is enough. Here Refresh runs
            // before the header is drawn.
            if (_entitySearchState == null)
                Refresh();
            
            base.DrawCondition();
            // The flag toggle sits between the header and the trigger fields.
            DrawFlaggedPart();
            
            Condition.UseTriggerGuid = RTEditorGUI.Toggle(Condition.UseTriggerGuid, "Use Trigger GUID");
            if (Condition.UseTriggerGuid)
            {
                EntitySystemGUI.GuidField(ref Condition.TriggerId, ref Condition.TriggerGuid, ref Condition.TriggerGameObjectName, "Entity");
            }
            else
            {
                Condition.TriggerId =
                    CustomControls.PopupSearch("Trigger ID", Condition.TriggerId, _triggerSearchState);
                // Picking the trigger by ID clears its GUID and object name.
                Condition.TriggerGuid = string.Empty;
                Condition.TriggerGameObjectName = string.Empty;
            }

            Condition.UsePlayerCurrentCharacter = RTEditorGUI.Toggle(Condition.UsePlayerCurrentCharacter,
                new GUIContent("Use current player char:", "If selected system will use current player character"));
                
            if (!Condition.UsePlayerCurrentCharacter)
            {
                Condition.IsAnyEntity = RTEditorGUI.Toggle(Condition.IsAnyEntity, "Use ANY entity");
                // ANY mode draws only the count and returns, skipping the specific-entity fields.
                if (Condition.IsAnyEntity)
                {
                    Condition.EntityCount = RTEditorGUI.IntField("Entity count", Condition.EntityCount);
                    return;
                }
                Condition.UseEntityGuid = RTEditorGUI.Toggle(Condition.UseEntityGuid, "Use Entity GUID");
                if (Condition.UseEntityGuid)
                {
                    EntitySystemGUI.GuidField(ref Condition.EntityId, ref Condition.EntityGuid, ref Condition.EntityGameObjectName, "Entity");
                }
                else
                {
                    Condition.EntityId =
                        CustomControls.PopupSearch("Entity ID ", Condition.EntityId, _entitySearchState);
                    // Picking the entity by ID clears its GUID and object name.
                    Condition.EntityGuid = string.Empty;
                    Condition.EntityGameObjectName = string.Empty;
                }

                // A GUID names one entity, so the count is forced to 1 and shown read-only;
                // without a GUID the count is editable.
                if (Condition.UseEntityGuid)
                {
                    Condition.EntityCount = 1;
                    RTEditorGUI.Label(new GUIContent("Entity count: " + Condition.EntityCount));
                }
                else
                {
                    Condition.EntityCount = RTEditorGUI.IntField("Entity count", Condition.EntityCount);
                }
            }
            else
            {
                // The current player character is a single entity, so the count is set to 1 here
                // too.
                Condition.EntityCount = 1;
            }
        }

        /// <summary>
        /// The typed condition is used as the IFlaggedCondition, so the flag is stored on the
        /// condition itself.
        /// </summary>
        public IFlaggedCondition FlaggedCondition => Condition;

        public void DrawFlaggedPart()
        {
            // The toggle is drawn only when a condition is set.
            if (Condition != null && FlaggedCondition != null)
            {
                FlaggedCondition.IsFlagged = RTEditorGUI.Toggle(FlaggedCondition.IsFlagged,
                    new GUIContent("Is Flagged",
                        "Если отмечен этот флаг, то условие будет проверяться каждый раз при выполнении другого условия в контейнере"));
            }
        }
    }
}
