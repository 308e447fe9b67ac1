/*
 * Declares a controller exposing its IStorableCondition, a parameterless StoreData event and a
 * parameterless OnStoreData method.
 */
using System;
using DRARITEC.NodeQuestSystem.Data.Conditions;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public interface IStorableConditionController
    {
        public IStorableCondition StorableCondition { get; }
        public event Action StoreData;

        public void OnStoreData();
    }
}
