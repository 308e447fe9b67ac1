/*
 * Condition holding a WindowId and a WindowAction, paired with WindowActionConditionView and
 * WindowActionConditionController; it has no Clone override, so it uses Condition.Clone.
 */
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using DRARITEC.UI;
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class WindowActionCondition : Condition
	{
		public WindowId WindowId;
		public WindowAction WindowAction;

		public override Type GetViewType()
		{
			return typeof(WindowActionConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(WindowActionConditionController);
		}
	}
}
