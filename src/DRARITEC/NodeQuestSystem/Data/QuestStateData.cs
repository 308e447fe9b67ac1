/*
 * Quest id and stage with SaveHere, which defaults to true; ToString prints only the stage and
 * SaveHere, each on its own line.
 */
using System;
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.NodeQuestSystem.Data
{
	[Serializable]
	public class QuestStateData : QuestData
	{
		public QuestIDs QuestId;
		public QuestStages QuestStage;
		public bool SaveHere = true;

		public override string ToString()
		{
			return $"\nQuestStage: {QuestStage}\nSaveHere: {SaveHere}";
		}
	}
}
