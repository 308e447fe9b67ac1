/*
 * Declares read-only access to a QuestStages value and an IsSaveActive flag.
 */
using DRARITEC.NodeQuestSystem.Quests;

namespace DRARITEC.NodeQuestSystem.QuestActions.States
{
    public interface IStateAction
    {
        public QuestStages QuestStage { get; }
        public bool IsSaveActive { get; }
    }
}
