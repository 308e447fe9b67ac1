/*
 * Looks up a quest's start stage by enum name.
 */
using System;
using System.Linq;
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.NodeQuestSystem.Extensions
{
	public static class QuestIdExtension
	{
		public static QuestStages GetStartStage(this QuestIDs questId)
		{
			// Takes the first QuestStages member, in Enum.GetValues order, whose name contains
			// both the quest id's name and "Start"; with no match it returns default(QuestStages).
			var pair = Enum.GetValues(typeof(QuestStages))
				.Cast<QuestStages>().FirstOrDefault(x =>
					x.ToString().Contains(questId.ToString()) && x.ToString().Contains("Start"));
				
			return pair;
		}
	}
}
