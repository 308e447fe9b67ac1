/*
 * Quest data listing entity/state pairs with an IsCaching flag that defaults to true; Clone gives
 * the copy its own list of cloned pairs and throws if EntityIdStatePairs is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Extensions;

namespace DRARITEC.NodeQuestSystem.Data.EntitySystem
{
	[Serializable]
	public class SetEntityStateQuestData : QuestData
	{
		public List<EntityIdStatePair> EntityIdStatePairs;
		public bool IsCaching = true;

		public override QuestData Clone()
		{
			var clone = (SetEntityStateQuestData)base.Clone();
			clone.EntityIdStatePairs = EntityIdStatePairs.Select(x => x.Clone()).ToList();
			return clone;
		}
	}
}
