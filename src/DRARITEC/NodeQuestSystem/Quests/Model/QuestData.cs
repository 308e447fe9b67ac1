/*
 * Serializable quest record holding the id, stage, state and runnable flag; Clone returns a
 * shallow memberwise copy.
 */
using System;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Quests.Model
{
	[Serializable]
	public class QuestData
	{
		public QuestIDs QuestId;
		public QuestStages QuestStage;
		public QuestState QuestState;
		public bool IsRunnable;
		
		public QuestData()
		{
			
		}
		
		public QuestData Clone()
		{
			return (QuestData)MemberwiseClone();
		}
		
		public override string ToString()
		{
			// QuestState is not included in the text.
			return $"Quest Id: {QuestId.ToString()}, QuestStage: {QuestStage.ToString()}, IsRunable: {IsRunnable}";
		}
	}
}
