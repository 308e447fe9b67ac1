/*
 * Condition describing a trigger and an entity, each by EntityIDs or by guid and object name with
 * its own Use flag, plus IsAnyEntity, an enter/exit direction and a TriggeringAmount that defaults
 * to 1.
 */
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using System;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class EntityEnterTriggerCountCondition : Condition
	{
		public bool UsePlayerCurrentCharacter;

		public bool UseTriggerGuid;
		public EntityIDs TriggerId;
		public string TriggerGuid;
		public string TriggerGameObjectName;

		public bool UseEntityGuid;
		public EntityIDs EntityId;
		public string EntityGuid;
		public string EntityGameObjectName;

		public bool Enter;
		/// <summary>
		/// Exit has no storage of its own: it is the inverse of Enter, so setting Exit to true sets
		/// Enter to false.
		/// </summary>
		public bool Exit
		{
			get { return !Enter; }
			set { Enter = !value; }
		}
		public bool IsAnyEntity;
		public int TriggeringAmount = 1;

		public override Type GetViewType()
		{
			return typeof(EntityEnterTriggerCountConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(EntityEnterTriggerCountConditionController);
		}
	}
}
