/*
 * Declares a condition container whose IsConditionFullfilled is writable and whose fulfilment
 * event passes a ContainerController. It adds UnsubscribeAllConditions, plus a parameterless
 * ConditionStoreData event with an OnConditionStoreData method.
 */
using System;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators
{
    public interface IConditionContainerCheck
    {
        public bool IsConditionFullfilled { get; set;}
        public event Action<ContainerController> ConditionFullfilled;

        public void OnConditionFullfilled();

        public void UnsubscribeAllConditions();

        
        public event Action ConditionStoreData;
        public void OnConditionStoreData();
    }
}
