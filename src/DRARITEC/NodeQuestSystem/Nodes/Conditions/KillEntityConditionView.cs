/*
 * Draws the editor inspector for a kill-entity condition, whose target is given either by GUID
 * reference or by an entity ID from a searchable popup. Refresh lazily creates the popup state,
 * and DrawCondition calls it before drawing when the state is missing. Each draw keeps the fields
 * consistent with the chosen mode: GUID mode forces Amount to 1, "Is All" forces Amount to 0, and
 * ID mode clears the stored GUID and game object name.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.Unity;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class KillEntityConditionView : ConditionView<KillEntityCondition>
    {
        private PopupSearchState<EntityIDs> _entityIdSearchState;

        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as KillEntityCondition;
        }

        public override string ConditionName
        {
            get { return "Kill Entity"; }
        }
        public override string HelpUrl
        {
            get
            {
                return "https://docs.example/wiki/pages/606240787/Kill+Entity+Condition";
            }
        }
        public override string ConditionTooltip
        {
            get { return "Ожидает того, что указаная сущность была уничтожена"; }
        }

        public override void Refresh()
        {
            base.Refresh();

            if (_entityIdSearchState == null)
            {
                _entityIdSearchState = new PopupSearchState<EntityIDs>(false);
            }

            _entityIdSearchState.UpdateState();
        }

        public override void DrawCondition()
        {
            if (_entityIdSearchState == null)
            {
                Refresh();
            }

            base.DrawCondition();

            // The GUID toggle is hidden while IsAll is set, and IsAll can only be changed from the
            // ID branch, so the GUI never switches both on.
            if (!Condition.IsAll)
            {
                Condition.UseGuid = RTEditorGUI.Toggle(Condition.UseGuid, "Use GUID");
            }
            if (Condition.UseGuid)
            {
                EntitySystemGUI.GuidField(ref Condition.EntityId, ref Condition.Guid, ref Condition.GameObjectName, "Entity");
            }
            else
            {
                Condition.EntityId = CustomControls.PopupSearch("Entity ID:", Condition.EntityId,
                    _entityIdSearchState);

                // Entering ID mode discards any GUID selection, so the condition never carries
                // both an ID and a GUID target.
                Condition.Guid = string.Empty;
                Condition.GameObjectName = string.Empty;

                Condition.IsAll =
                    RTEditorGUI.Toggle(Condition.IsAll,
                        new GUIContent("Is All", "Ожидать ли уничтожения всех сущностей?"));
            }

            // Amount is derived from the mode: a GUID names one specific entity, so the amount is
            // 1; IsAll stores 0 to mean all entities; otherwise the user types the count.
            if (Condition.UseGuid)
            {
                Condition.Amount = 1;
                RTEditorGUI.Label(new GUIContent("Amount: " + Condition.Amount,
                    "Количество сущностей которые должны быть уничтожены"));
            }
            else if (Condition.IsAll)
            {
                Condition.Amount = 0;
                RTEditorGUI.Label(new GUIContent("Amount: ALL ENTITIES",
                    "Количество сущностей которые должны быть уничтожены"));
            }
            else
            {
                Condition.Amount = RTEditorGUI.IntField(new GUIContent("Amount: ", "Количество сущностей которые должны быть уничтожены"),
                    Condition.Amount);
            }
        }
    }
}
