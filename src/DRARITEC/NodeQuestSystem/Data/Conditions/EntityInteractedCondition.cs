/*
 * Condition naming an entity and an EntityInteractionType, with a tap count, a drag time and an
 * InteractionAmount that defaults to 1, paired with EntityInteractedConditionView and
 * EntityInteractedConditionController.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class EntityInteractedCondition : Condition
	{
		public EntityIDs EntityId;
		public EntityInteractionType InteractionType;

		public bool UseGuid;
		public string Guid;
		public string GameObjectName;
		public int TapAmount;
		public float DragTime;
		public int InteractionAmount = 1;

		public override Type GetViewType()
		{
			return typeof(EntityInteractedConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(EntityInteractedConditionController);
		}
	}
}
