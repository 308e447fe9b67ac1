/*
 * Minimal condition with one string field, SimpleCondTest, paired with SimpleConditionView and
 * SimpleConditionController.
 */
using System;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class SimpleCondition : Condition
	{
		public string SimpleCondTest;

		public override Type GetViewType() => typeof(SimpleConditionView);
		public override Type GetConditionController() => typeof(SimpleConditionController);
	}
}
