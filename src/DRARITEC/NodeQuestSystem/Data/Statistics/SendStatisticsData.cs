/*
 * Quest data with event keys and a SendOnce flag that defaults to true; Clone gives the copy its
 * own key list via ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARITEC.NodeQuestSystem.Data.Statistics
{
	[Serializable]
	public class SendStatisticsData : QuestData
	{
		public List<string> EventKeys;
		public bool SendOnce = true;

		public override QuestData Clone()
		{
			var clone = (SendStatisticsData)base.Clone();

			clone.SendOnce = SendOnce;
			clone.EventKeys = EventKeys.ToList();
			
			return clone;
		}
	}
}
