/*
 * Editor view for a collect-items condition. It draws the storable flag, then either a GUID-based
 * picker for one specific item or a searchable popup of item IDs with a count. Refresh fills the
 * popup from the item entities, and it runs lazily on the first draw if it has not run yet.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using NodeEditorFramework.Utilities;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.Unity;
using UnityEngine;

using static NodeEditorFramework.Utilities.RTEditorGUI;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class CollectItemsConditionView : ConditionView<CollectItemsCondition>, IStorableConditionView
    {
        private Unity.PopupSearchState<EntityIDs> _itemIdSearchstate;

        /// <summary>
        /// The as cast leaves Condition null when the given condition is of another type.
        /// </summary>
        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as CollectItemsCondition;
        }

        public override string ConditionName { get; } = "Collect Items";
        
        public override string ConditionTooltip { get; } = "Условие сбора предметов. Можно указать количество преметов с типом или один определенный предемет по его GUID-у";
        
        public override string HelpUrl { get; } = "https://docs.example/wiki/pages/444367023/Collect+Items";

        public override void Refresh()
        {
            base.Refresh();
            
            if(_itemIdSearchstate == null)
                _itemIdSearchstate = new PopupSearchState<EntityIDs>();

            _itemIdSearchstate.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Item);

            _itemIdSearchstate.UpdateState();
        }

        public override void DrawCondition()
        {
            base.DrawCondition();

            // Fills the item popup the first time the view is drawn without an earlier Refresh.
            if (_itemIdSearchstate == null)
            {
                Refresh();
            }
            
            DrawStorablePart();

            Condition.UseGuid = Toggle(Condition.UseGuid, "Use GUID");
            
            if (Condition.UseGuid)
            {
                // GUID mode edits the item ID, the GUID and the object name together through ref
                // parameters.
                EntitySystemGUI.GuidField(ref Condition.ItemId, ref Condition.Guid, ref Condition.GameObjectName,
                    "Entity");
            }
            else
            {
                if (_itemIdSearchstate.DisplayedOptions.Count > 0)
                {
                    // Choosing by ID clears the GUID fields, so no GUID left over from GUID mode
                    // stays in the condition.
                    Condition.ItemId = CustomControls.PopupSearch<EntityIDs>("Item", Condition.ItemId,
                        _itemIdSearchstate);
                    Condition.Guid = string.Empty;
                    Condition.GameObjectName = string.Empty;
                }
                else
                    Label(new GUIContent("No items in DB!"));
            }

            // A GUID names one item, so the count is forced to 1. For example, a count of 5
            // becomes 1 as soon as Use GUID is ticked and the view redraws.
            if (Condition.UseGuid)
            {
                Condition.Count = 1;
                Label(new GUIContent("Item count " + Condition.Count));
            } else
                Condition.Count = IntField("Item count", Condition.Count);      
        }

        #region IStorableConditionView

        /// <summary>
        /// Exposes the same condition object through its storable interface.
        /// </summary>
        public IStorableCondition StorableCondition => Condition;

        public void DrawStorablePart()
        {
            // Draws the flag only when a condition is set. Per the tooltip, a checked flag makes
            // collecting this condition's item create a new checkpoint.
            if (Condition != null && StorableCondition != null)
            {
                StorableCondition.IsStorable = RTEditorGUI.Toggle(StorableCondition.IsStorable,
                    new GUIContent("Is Storable",
                        "Если отмечен этот флаг, то условие будет создавать новый чек-поинт, когда игрок будет собирать предмет этого условия"));
            }
        }

        #endregion
    }
}
