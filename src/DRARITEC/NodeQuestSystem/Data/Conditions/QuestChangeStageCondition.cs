/*
 * Condition holding a quest id and stage, plus IsAlreadyInStage, which defaults to true; it pairs
 * with QuestChangeStageConditionView and QuestChangeStageConditionController.
 */
using System;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class QuestChangeStageCondition : Condition
	{
		public QuestIDs QuestId;
		public QuestStages QuestStage;

		public bool IsAlreadyInStage = true;

		public override Type GetViewType() => typeof(QuestChangeStageConditionView);
		public override Type GetConditionController() => typeof(QuestChangeStageConditionController);
	}
}
