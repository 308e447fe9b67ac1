/*
 * Fulfils its condition immediately in Init, with no events involved. Its subscription and
 * first-pass overrides do nothing and do not call the base implementations.
 */
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class SimpleConditionController : ConditionController<SimpleCondition>
    {
        public SimpleConditionController()
        {
        }

        public override Condition BaseCondition => ConditionData;

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            Debug.Log("Simple condition controller");
            ConditionData = condition as SimpleCondition;
            // Fulfilment is raised during Init itself, before any Subscribe call.
            IsConditionFullfilled = true;
            OnConditionFullfilled();
        }

        public override void CheckFirstpassConditionState()
        {
            
        }

        public override void Unsubscribe()
        {
            
        }

        public override void Subscribe()
        {
            
        }
    }
}
