/*
 * Quest data with per-window id/action pairs plus an IsAllWindows flag and a single
 * AllWindowsAction; Clone copies each pair into a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.UI;

namespace DRARITEC.NodeQuestSystem.Data.UI
{
	[Serializable]
	public class WindowActionsData : QuestData
	{
		public List<WindowIdActionPair> WindowIdActionPairs;
		public bool IsAllWindows;
		public WindowAction AllWindowsAction;

		public override QuestData Clone()
		{
			var clone = (WindowActionsData)base.Clone();
			clone.WindowIdActionPairs = WindowIdActionPairs.Select(x => x.Clone()).ToList();
			return clone;
		}
	}
}
