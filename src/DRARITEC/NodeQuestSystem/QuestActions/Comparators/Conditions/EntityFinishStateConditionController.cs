/*
 * Counts how often a configured entity finishes executing a configured state, and fulfils the
 * condition after Amount such completions. CheckFirstpassConditionState adds nothing to the base,
 * so nothing is counted from the location's current state. Only EntityStateFinishExecution events
 * that arrive while subscribed and not paused decrement the counter. Matching is by guid when
 * UseGuid is set and by entity id otherwise; in both cases the state must equal EntityState.
 */
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class EntityFinishStateConditionController : ConditionController<EntityFinishStateCondition>
    {
        /// <summary>
        /// Finish events still needed, seeded from Amount in Init.
        /// </summary>
        private int _currentAmount;

        public EntityFinishStateConditionController()
        {
        }

        public override Condition BaseCondition => ConditionData;

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as EntityFinishStateCondition;
            _currentAmount = ConditionData.Amount;
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
        }

        public override void Subscribe()
        {
            base.Subscribe();
            EntitiesController.EntityStateFinishExecution += OnEntityStateFinishExecution;
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            EntitiesController.EntityStateFinishExecution -= OnEntityStateFinishExecution;
        }

        private void OnEntityStateFinishExecution(EntityFullModel entityFullModel, EntitiesStates entitiesStates)
        {
            if (IsPaused)
                return;

            // Example: with UseGuid off, EntityId X and Amount 2, two finish events in the
            // configured state from entities with id X complete the condition, even if both come
            // from the same entity.
            if (ConditionData.UseGuid)
            {
                if (entityFullModel.EntitiyGuid == ConditionData.Guid && entitiesStates == ConditionData.EntityState)
                {
                    _currentAmount--;
                    CheckForAmount();
                }
            }
            else
            {
                if (entityFullModel.DataModel.EntityId == ConditionData.EntityId &&
                    entitiesStates == ConditionData.EntityState)
                {
                    _currentAmount--;
                    CheckForAmount();
                }
            }
        }

        private void CheckForAmount()
        {
            // Unsubscribing before raising the notification stops later finish events from
            // decrementing the counter further.
            if (_currentAmount <= 0)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
