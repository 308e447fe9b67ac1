/*
 * Condition holding an entity EntityIDs, a Guid string, an object name and a UseGuid flag, plus a
 * target EntitiesStates value and an Amount, paired with EntityChangeStateConditionView and
 * EntityChangeStateConditionController.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class EntityChangeStateCondition : Condition
	{
		public EntityIDs EntityId;
		public EntitiesStates EntityState;
		public string Guid;
		public bool UseGuid;
		public string GameObjectName;
		public int Amount;

		public override Type GetViewType()
		{
			return typeof(EntityChangeStateConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(EntityChangeStateConditionController);
		}
	}
}
