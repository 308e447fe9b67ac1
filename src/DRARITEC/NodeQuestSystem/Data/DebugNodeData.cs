/*
 * Quest data holding a debug message and its DebugType.
 */
using System;
using DRARITEC.NodeQuestSystem.Extensions;

namespace DRARITEC.NodeQuestSystem.Data
{
	[Serializable]
	public class DebugNodeData : QuestData
	{
		public string DebugMessage;
		public DebugType DebugType;
	}
}
