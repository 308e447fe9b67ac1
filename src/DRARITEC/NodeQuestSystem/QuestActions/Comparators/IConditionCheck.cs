/*
 * Declares a read-only IsConditionFullfilled flag, an event that passes a BaseConditionController,
 * and a parameterless OnConditionFullfilled method.
 */
using System;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators
{
    public interface IConditionCheck
    {
        public bool IsConditionFullfilled { get; }
        public event Action<BaseConditionController> ConditionFullfilled;

        public void OnConditionFullfilled();
    }
}
