/*
 * Quest categories numbered 0 to 2; None is 0 and so the default value.
 */
namespace DRARITEC.NodeQuestSystem.Quests.Model
{
    public enum QuestTypes
    {
        None  = 0,
        Daily = 1,
        Main  = 2
    }
}
