/*
 * Editor view for a condition on interaction with an entity. The entity is picked by ID or GUID,
 * followed by an interaction amount, an interaction type and fields that depend on that type.
 * TapAmount and DragTime are each reused by more than one interaction type. The switch at the end
 * decides which of them is edited or reset.
 */
using System;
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
    public class EntityInteractedConditionView : ConditionView<EntityInteractedCondition>
    {
        private PopupSearchState<EntityIDs> _entityIdSearchState;
        /// <summary>
        /// Popup state for choosing the interaction type.
        /// </summary>
        private PopupSearchState<EntityInteractionType> _interactionSearchState;
        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as EntityInteractedCondition;
        }
        public override string ConditionName => "Entity Interaction";

        public override string HelpUrl
        {
            get
            {
                return
                    "https://wiki.example/pages/444367030/Entity+Interaction";
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            if (_entityIdSearchState == null) { _entityIdSearchState = new PopupSearchState<EntityIDs>(); }
            if (_interactionSearchState == null) { _interactionSearchState = new PopupSearchState<EntityInteractionType>(); }

            
            // No DisplayedOptions are assigned in this Refresh; the two states are only created
            // and then updated.
            _entityIdSearchState.UpdateState();
            _interactionSearchState.UpdateState();
        }
        
        public override void DrawCondition()
        {
            base.DrawCondition();
            // Creates the search states on the first draw.
            if (_entityIdSearchState == null || _interactionSearchState == null)
                Refresh();
            
            Condition.UseGuid = RTEditorGUI.Toggle(Condition.UseGuid, "Use GUID");

            if (Condition.UseGuid)
            {
                EntitySystemGUI.GuidField(ref Condition.EntityId, ref Condition.Guid, ref Condition.GameObjectName, "Entity");
            }
            else
            {
                Condition.EntityId =
                    CustomControls.PopupSearch("Entity ID:", Condition.EntityId, _entityIdSearchState);
                // Picking by ID clears the GUID and object name.
                Condition.Guid = string.Empty;
                Condition.GameObjectName = string.Empty;
            }
            
            Condition.InteractionAmount =
                RTEditorGUI.IntField(new GUIContent("Amount:", "Количество взаимодействий с уникальными сущностями"),
                    Condition.InteractionAmount);
            // Values below 1 become 1; for example, 0 is stored as 1.
            if (Condition.InteractionAmount < 1)
            {
                Condition.InteractionAmount = 1;
            }
            
            Condition.InteractionType =
                CustomControls.PopupSearch("Interaction:", Condition.InteractionType, _interactionSearchState);
            // Any type not listed here draws nothing more and leaves TapAmount and DragTime
            // unchanged.
            switch (Condition.InteractionType)
            {
                // A single tap or a single swipe is one action, so TapAmount is reset to 1.
                case EntityInteractionType.Tap:
                    Condition.TapAmount = 1;
                    break;
                case EntityInteractionType.Swipe:
                    Condition.TapAmount = 1;
                    break;
                // Taps and Swipes share TapAmount for their count. For example, switching from
                // Taps with 5 to Tap stores 1, and switching back to Taps then shows 1.
                case EntityInteractionType.Taps:
                    Condition.TapAmount =
                        RTEditorGUI.IntField(new GUIContent("Taps: ", "Количество тапов"),
                            Condition.TapAmount);
                    break;
                // DragNonform and TapHold share DragTime, which serves as the drag time or the
                // hold time.
                case EntityInteractionType.DragNonform:
                    Condition.DragTime =
                        RTEditorGUI.FloatField(new GUIContent("Time: ", "Время драга"), Condition.DragTime);
                    break;
                case EntityInteractionType.TapHold:
                    Condition.DragTime =
                        RTEditorGUI.FloatField(new GUIContent("Time: ", "Время тапа"), Condition.DragTime);
                    break;
                case EntityInteractionType.Swipes:
                    Condition.TapAmount =
                        RTEditorGUI.IntField(new GUIContent("Swipes: ", "Количество свайпов"),
                            Condition.TapAmount);
                    break;
            }
        }
    }
}
