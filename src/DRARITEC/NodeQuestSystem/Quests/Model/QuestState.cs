/*
 * Quest progress values with explicit numbers 0 to 2; NotStarted is 0 and therefore the default.
 */
namespace DRARITEC.NodeQuestSystem.Quests.Model
{
    public enum QuestState
    {
        NotStarted = 0,
        InProgress = 1,
        Finished   = 2
    }
}
