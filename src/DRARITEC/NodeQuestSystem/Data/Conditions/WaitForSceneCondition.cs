using System;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using DRARITEC.ScenesSystem;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class WaitForSceneCondition : Condition
	{
		public SceneId SceneId;

		/// <summary>
		/// CheckSceneOnInit is a separate flag from SceneId; it has no initializer, so it starts false.
		/// </summary>
		public bool CheckSceneOnInit;

		public override Type GetViewType()
		{
			return typeof(WaitForSceneConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(WaitForSceneConditionController);
		}
	}
}
