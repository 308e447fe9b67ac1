/*
 * Declares a controller that exposes its IFlaggedCondition and a parameterless
 * CheckFlaggedCondition call.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public interface IFlaggedConditionController
    {
        public IFlaggedCondition FlaggedCondition { get; }
        public void CheckFlaggedCondition();
    }
}
