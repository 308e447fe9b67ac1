/*
 * Condition with an entity EntityIDs, a Guid string, an object name and a UseGuid flag, an
 * EntitiesStates value and an Amount; the expression-bodied overrides return its controller and
 * view types.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class EntityFinishStateCondition : Condition
	{
		public EntityIDs EntityId;
		public EntitiesStates EntityState;
		public bool UseGuid;
		public string Guid;
		public string GameObjectName;
		public int Amount;

		public override Type GetConditionController() => typeof(EntityFinishStateConditionController);

		public override Type GetViewType() => typeof(EntityFinishStateConditionView);
	}
}
