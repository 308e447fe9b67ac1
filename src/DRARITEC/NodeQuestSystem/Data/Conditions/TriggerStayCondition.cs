/*
 * Condition describing a trigger and an entity, each by EntityIDs or by guid and object name with
 * its own flag, plus IsAnyEntity and an EntityCount; it also implements IFlaggedCondition.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class TriggerStayCondition : Condition, IFlaggedCondition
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

		public bool IsAnyEntity;
		public int EntityCount;
		
		/// <summary>
		/// Public so Unity serializes it; IsFlagged reads and writes this field for
		/// IFlaggedCondition.
		/// </summary>
		public bool IsFlaggedInternal;

		public override Type GetViewType()
		{
			return typeof(TriggerStayView);
		}

		public override Type GetConditionController()
		{
			return typeof(TriggerStayConditionController);
		}

		public bool IsFlagged
		{
			get => IsFlaggedInternal; 
			set => IsFlaggedInternal = value;
		}
	}
}
