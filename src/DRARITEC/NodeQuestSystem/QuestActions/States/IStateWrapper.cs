/*
 * Declares a UnityDI IDependent with three report calls, for quest start, finish and save, each
 * taking only a QuestIDs value.
 */
using DRARITEC.NodeQuestSystem.Quests;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.States
{
    public interface IStateWrapper : IDependent
    {
        public void ReportStartQuestState(QuestIDs questId);
        public void ReportFinishQuestState(QuestIDs questId);
        public void ReportSaveQuestState(QuestIDs questId);
    }
}
