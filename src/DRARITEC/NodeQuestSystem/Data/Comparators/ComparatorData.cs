/*
 * Comparator quest data holding condition containers, a quest id and a stage; Clone deep-copies
 * the containers rather than sharing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.NodeQuestSystem.Data.Comparators
{
	[Serializable]
	public class ComparatorData : QuestData
	{
		public List<ConditionContainer> ConditionContainers;
		public bool HasStorableData;

		public QuestIDs QuestId;
		public QuestStages QuestStage; 

		public override QuestData Clone()
		{
			var clone = (ComparatorData)base.Clone();
			// Replaces the shallow-copied list so the copy owns fresh containers, each with new
			// guids; Select throws if ConditionContainers is null.
			clone.ConditionContainers = ConditionContainers.Select(x => x.Clone()).ToList();

			return clone;
		}
	}
}
