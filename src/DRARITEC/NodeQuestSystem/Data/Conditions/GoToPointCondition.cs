/*
 * Condition holding a character reference (EntityIDs, guid and object name, or the
 * player-current-character flag), a waypoint id and number, an optional world position with its
 * flag, and a Delta that defaults to 0.2.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class GoToPointCondition : Condition
	{
		// for spawned character with unknown ID
		public bool UseCharacterGuid; 
		public string CharacterGuid;
		public string CharacterGameobjectName;

		public EntityIDs Character;
		public EntityIDs Waypoint;
		public int WaypointNumber;

		public bool UsePlayerCurrentCharacter;
		public bool UseWorldPosition;
		public Vector3 WorldPosition;
		public float Delta = 0.2f;

		public override Type GetViewType()
		{
			return typeof(GoToPointConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(GoToPointConditionController);
		}
	}
}
