/*
 * Generic base that adds typed condition data, which subclasses set during Init.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public abstract class ConditionController<TData> : BaseConditionController where TData : Condition
    {
        public TData ConditionData;
    }
}
