/*
 * Serializable stage entry: a stage value and comment, plus an inspector-hidden name string and
 * Delete flag.
 */
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Quests.Model
{
	[Serializable]
	public class QuestStageModel
	{
		public QuestStages QuestStage;
		public string Comment;
		[HideInInspector] 
		public string QuestStageStr;
		[HideInInspector] 
		public bool Delete;

		public QuestStageModel()
		{
			
		}
	}
}
