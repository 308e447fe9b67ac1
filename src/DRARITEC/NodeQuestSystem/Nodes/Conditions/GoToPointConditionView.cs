/*
 * Draws the editor inspector for a go-to-point condition. The character comes from one of three
 * sources: the current player character, a GUID reference, or an entity ID picked from a
 * searchable popup. The target is either a world position or a waypoint entity plus one of its
 * anchors. Refresh creates the three popup search states on first use and reloads their option
 * lists. The anchor list depends on the selected waypoint, so DrawCondition calls Refresh again
 * when the waypoint selection changes, and also when any search state is still null. Each
 * control's result is written straight back into the condition's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Extensions;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.Unity;
using NodeEditorFramework.Utilities;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Nodes.Conditions
{
    [Serializable]
    public class GoToPointConditionView : ConditionView<GoToPointCondition>
    {
        /// <summary>
        /// The popup states keep search text and selection across GUI frames; Refresh creates each
        /// one when it is null.
        /// </summary>
        private PopupSearchState<EntityIDs> _characterIdSearchState;
        private PopupSearchState<EntityIDs> _waypointIdSearchState;
        private PopupSearchState<string> _anchorSearchState;

        private GameObject _worldPositionProvider;

        public override string ConditionName
        {
            get
            {
                return "Go To Point";
            }
        }
        public override string ConditionTooltip
        {
            get
            {
                return "Ожидает переход выбраного персонажа к указаной точке";
            }
        }
        public override string HelpUrl
        {
            get
            {
                return "https://docs.example/wiki/pages/444432463/Go+To+Point+Condition";
            }
        }

        /// <summary>
        /// Keeps the typed Condition alongside the base one; the as cast yields null for a
        /// condition of another type.
        /// </summary>
        public override void Init(Condition condition)
        {
            base.Init(condition);
            Condition = condition as GoToPointCondition;
        }
        public override void Refresh()
        {
            base.Refresh();

            // The states are created only when missing, so their selection survives repeated
            // refreshes, while the option lists below are reassigned on every call.
            if (_characterIdSearchState == null)
            {
                _characterIdSearchState = new PopupSearchState<EntityIDs>(false);
            }
            if (_waypointIdSearchState == null)
            {
                _waypointIdSearchState = new PopupSearchState<EntityIDs>(false);
            }
            if (_anchorSearchState == null)
            {
                _anchorSearchState = new PopupSearchState<string>(false);
            }


            // Character options hold Character entity IDs first, followed by PlaybleCharacter
            // entity IDs.
            _characterIdSearchState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Character).Concat(EntitySystemTools.GetEntitiesIDsByType(EntityType.PlaybleCharacter)).ToList();
            _waypointIdSearchState.DisplayedOptions = EntitySystemTools.GetEntitiesIDsByType(EntityType.Waypoint);
            // The anchor options are built from the current Condition.Waypoint, so this call has
            // to follow any waypoint change for the list to match.
            _anchorSearchState.DisplayedOptions = GetDisplayedOptionsForAnchor();


            // UpdateState runs after the option lists are assigned, so each popup works from the
            // fresh lists.
            _characterIdSearchState.UpdateState();
            _waypointIdSearchState.UpdateState();
            _anchorSearchState.UpdateState();
        }
        /// <summary>
        /// Builds one label per WaypointAnchorComponent on the selected waypoint entity, formatted
        /// as index, a dash, then the anchor's position. For example, the first anchor reads "0 - "
        /// followed by its position. The result is empty when no waypoint is selected or the
        /// waypoint has no anchors.
        /// </summary>
        private List<string> GetDisplayedOptionsForAnchor()
        {
            List<string> results = new List<string>();

            if (Condition.Waypoint != EntityIDs.None)
            {
                List<WaypointAnchorComponent> anchors = EntitySystemTools.GetDataModelById(Condition.Waypoint).Components.OfType<WaypointAnchorComponent>().ToList();
                if (anchors.Count > 0)
                {
                    // Resets a stale anchor index: with 3 anchors and a stored WaypointNumber of
                    // 5, the index becomes 0, so it stays within the list.
                    if (Condition.WaypointNumber >= anchors.Count)
                    {
                        Condition.WaypointNumber = 0;
                    }

                    for (int i = 0; i < anchors.Count; i++)
                    {
                        WaypointAnchorComponent anchor = anchors[i];
                        if (anchor != null)
                        {
                            results.Add($"{i} - {anchor.Position}");
                        }
                        else
                        {
                            // A null anchor still adds an empty entry, so the list positions keep
                            // matching the anchor indices that WaypointNumber refers to.
                            Debug.LogError("Waypoint anchor is null!");
                            results.Add(string.Empty);
                        }
                    }
                }
            }

            return results;
        }

        public override void DrawCondition()
        {
            base.DrawCondition();

            // Lets drawing start before any Refresh has run, since the popups below read these
            // states.
            if (_characterIdSearchState == null || _anchorSearchState == null ||
                _waypointIdSearchState == null)
            {
                Refresh();
            }

            Condition.UsePlayerCurrentCharacter = RTEditorGUI.Toggle(Condition.UsePlayerCurrentCharacter,
                new GUIContent("Use current player char:", "If selected system will use current player character"));
            // The character controls appear only when the current player character is not used;
            // hidden fields keep their previous values.
            if (!Condition.UsePlayerCurrentCharacter)
            {
                Condition.UseCharacterGuid = RTEditorGUI.Toggle(Condition.UseCharacterGuid,
                    new GUIContent("Use character GUID:"));
                if (Condition.UseCharacterGuid)
                {
                    // The GUID field edits Character, CharacterGuid and CharacterGameobjectName
                    // together through ref parameters.
                    EntitySystemGUI.GuidField(ref Condition.Character, ref Condition.CharacterGuid,
                        ref Condition.CharacterGameobjectName, "Character: ");
                }
                else if (_characterIdSearchState.DisplayedOptions.Count > 0)
                {
                    Condition.Character = CustomControls.PopupSearch("Character ID:", Condition.Character,
                        _characterIdSearchState);
                }
                else
                {
                    // Logged on every draw for as long as no character entities are found.
                    Debug.LogWarning("Can't find character entities");
                }
            }

            Condition.UseWorldPosition =
                RTEditorGUI.Toggle(Condition.UseWorldPosition,
                    new GUIContent("Use world position:",
                        "If selected system will use custom world position"));
            if (!Condition.UseWorldPosition)
            {
                // With world position off, the waypoint popup appears only when waypoint entities
                // exist; otherwise nothing is drawn for the target.
                if (_waypointIdSearchState.DisplayedOptions.Count > 0)
                {
                    Condition.Waypoint = CustomControls.PopupSearch("Waypoint ID:", Condition.Waypoint,
                        _waypointIdSearchState);
                    if (_waypointIdSearchState.IsSelectedItemChanged)
                    {
                        // A different waypoint has a different anchor list, so Refresh rebuilds
                        // the anchor options, and may reset WaypointNumber, before the anchor
                        // popup is drawn.
                        Refresh();
                    }

                    if (Condition.Waypoint != EntityIDs.None)
                    {
                        // WaypointNumber is the anchor's position in the list built by
                        // GetDisplayedOptionsForAnchor.
                        Condition.WaypointNumber = CustomControls.PopupSearch("Anchor:", Condition.WaypointNumber,
                            _anchorSearchState);
                    }
                    else
                    {
                        RTEditorGUI.Label(new GUIContent("Can't find any anchors!"));
                    }
                }
            }
        }

    }
}
