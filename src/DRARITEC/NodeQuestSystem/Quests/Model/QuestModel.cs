/*
 * Serializable description of a quest. The constructor seeds the stage list with a start entry and
 * a finish entry, both named from the id string.
 */
using System;
using System.Collections.Generic;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Quests.Model
{
	[Serializable]
	public class QuestModel
	{
		public string QuestName;
		public string Comment;
		public QuestIDs QuestId;
		public List<QuestStageModel> QuestStages;
		
		public QuestTypes QuestType;
		public SceneId SceneId;
		[HideInInspector]
		public bool StagesRolled;
		[HideInInspector] 
		public string QuestIDStr;

		public QuestModel(string questName, string questId)
		{
			QuestName = questName;
			QuestIDStr = questId;
			QuestStages = new List<QuestStageModel>();
			// Example: questId "Q1" gives stage strings "Q1_Start" and "Q1_Finish". The QuestId
			// field is not set here.
			QuestStages.Add(new QuestStageModel() {QuestStageStr = QuestIDStr + "_Start"});
			QuestStages.Add(new QuestStageModel() {QuestStageStr = QuestIDStr + "_Finish"});
		}
	}
}
