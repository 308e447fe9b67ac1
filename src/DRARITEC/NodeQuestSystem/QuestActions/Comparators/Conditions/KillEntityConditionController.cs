/*
 * Counts destroyed entities of a configured kind and fulfils the condition when the count runs
 * out. In IsAll mode, Init sets the counter to the number of matching entities now on the
 * location, so every one of them must be destroyed; otherwise it uses Amount. Each EntityDestroyed
 * event decrements the counter on a guid match when UseGuid is set, or on an id match otherwise.
 */
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class KillEntityConditionController : ConditionController<KillEntityCondition>
    {
        private int _entitiesCount;

        public KillEntityConditionController()
        {
        }

        public override Condition BaseCondition => ConditionData;

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as KillEntityCondition;
            if (ConditionData.IsAll)
            {
                // Example: three entities with this id on the location give a counter of 3, and
                // the third destruction completes the condition. IsAll counts by EntityId even
                // when UseGuid is set.
                _entitiesCount = EntitiesController.GetEntitiesOnLocation(ConditionData.EntityId).Count;
            }
            else
            {
                _entitiesCount = ConditionData.Amount;
            }
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
            // An IsAll count of zero means nothing is left to destroy, so the condition completes
            // here without waiting for an event.
            if (ConditionData.IsAll && _entitiesCount <= 0)
                CheckForAmount();
        }

        public override void Subscribe()
        {
            base.Subscribe();
            EntitiesController.EntityDestroyed += OnEntityDestroyed;
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            EntitiesController.EntityDestroyed -= OnEntityDestroyed;
        }

        private void OnEntityDestroyed(EntityFullModel entityFullModel)
        {
            if (IsPaused)
                return;

            if (ConditionData.UseGuid && entityFullModel.EntitiyGuid == ConditionData.Guid)
            {
                _entitiesCount--;
                CheckForAmount();
            }
            // UseGuid makes the two checks exclusive, so one event decrements the counter at most
            // once.
            if (!ConditionData.UseGuid && entityFullModel.DataModel.EntityId == ConditionData.EntityId)
            {
                _entitiesCount--;
                CheckForAmount();
            }
        }

        private void CheckForAmount()
        {
            if (_entitiesCount <= 0)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
