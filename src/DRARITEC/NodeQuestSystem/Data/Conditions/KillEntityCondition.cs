/*
 * Condition with an entity EntityIDs, a Guid string, an object name, a UseGuid flag, an IsAll flag
 * and an Amount, returning KillEntityConditionController and KillEntityConditionView as its types.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class KillEntityCondition : Condition
	{
		public EntityIDs EntityId;

		public string Guid;
		public string GameObjectName;
		public bool UseGuid;

		public bool IsAll;
		public int Amount;

		public override Type GetConditionController()
		{
			return typeof(KillEntityConditionController);
		}

		public override Type GetViewType()
		{
			return typeof(KillEntityConditionView);
		}
	}
}
