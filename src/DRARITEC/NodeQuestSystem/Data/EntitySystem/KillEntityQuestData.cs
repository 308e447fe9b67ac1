/*
 * Quest data with a list of KillEntityPair entries and an IsCaching flag that defaults to true;
 * Clone copies each pair so the copy's list is independent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Extensions;

namespace DRARITEC.NodeQuestSystem.Data.EntitySystem
{
	[Serializable]
	public class KillEntityQuestData : QuestData
	{
		public List<KillEntityPair> KillEntityPairs;
		public bool IsCaching = true;

		public override QuestData Clone()
		{
			var clone = (KillEntityQuestData)base.Clone();
			clone.KillEntityPairs = KillEntityPairs.Select(x => x.Clone()).ToList();
			return clone;
		}
	}
}
