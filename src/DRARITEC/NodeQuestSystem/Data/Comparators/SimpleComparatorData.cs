/*
 * Two integers and a CompareIntType setting; copies use the base memberwise Clone.
 */
using System;
using DRARITEC.NodeQuestSystem.Nodes.AdditionalTypes;

namespace DRARITEC.NodeQuestSystem.Data.Comparators
{
	[Serializable]
	public class SimpleComparatorData : QuestData
	{
		public int Value;
		public int ValueToCompare;
		public CompareIntType CompareIntType;
	}
}
