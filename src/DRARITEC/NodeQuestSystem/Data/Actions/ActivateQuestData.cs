/*
 * Serializable quest data holding a quest id to activate, a SelectStage flag and a quest stage.
 */
using System;
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.NodeQuestSystem.Data.Actions
{
    [Serializable]
    public class ActivateQuestData : QuestData
    {
        public QuestIDs QuestToActivate;
        public bool SelectStage;
        public QuestStages QuestStage;
    }
}
