/*
 * Quest data listing EntityExecutionPair entries; Clone replaces the shallow-copied list with
 * clones of each pair, so edits to the copy don't reach the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Extensions;

namespace DRARITEC.NodeQuestSystem.Data.EntitySystem
{
	[Serializable]
	public class StartEntityStateExecutionQuestData : QuestData
	{
		public List<EntityExecutionPair> EntityExecutionPairs;

		public override QuestData Clone()
		{
			var clone = (StartEntityStateExecutionQuestData)base.Clone();
			clone.EntityExecutionPairs = EntityExecutionPairs.Select(x => x.Clone()).ToList();
			return clone;
		}
	}
}
