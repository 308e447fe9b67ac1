/*
 * Counts interactions of a configured type with a configured entity, and fulfils the condition
 * after InteractionAmount of them. Alongside the EntityInteraction event, it keeps an
 * IEntityInteractionWrapper informed. The wrapper receives the condition data on subscribe and
 * unsubscribe, and the entity model on each matching interaction. Matching uses the entity guid
 * when UseGuid is set and the entity id otherwise, and the interaction type must equal
 * InteractionType.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Extensions;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class EntityInteractedConditionController : ConditionController<EntityInteractedCondition>
    {
        /// <summary>
        /// Interactions still needed, counted down from the condition's InteractionAmount.
        /// </summary>
        private int _currentAmountOfInteraction;

        public EntityInteractedConditionController()
        {
        }

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        [Dependency]
        public IEntityInteractionWrapper EntityInteractionWrapper { get; set; }

        public override Condition BaseCondition => ConditionData;

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as EntityInteractedCondition;
            _currentAmountOfInteraction = ConditionData.InteractionAmount;
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            EntitiesController.EntityInteraction -= OnEntityInteraction;
            // The wrapper is notified in every Unsubscribe, including the one CheckForInteraction
            // makes on completion.
            EntityInteractionWrapper.OnUnsubscribe(ConditionData);
        }

        public override void Subscribe()
        {
            base.Subscribe();
            EntitiesController.EntityInteraction += OnEntityInteraction;
            EntityInteractionWrapper.OnSubscribe(ConditionData);
        }

        private void OnEntityInteraction(EntityFullModel entityFullModel, EntityInteractionType entityInteractionType)
        {
            if (IsPaused)
                return;

            if (ConditionData.UseGuid)
            {
                if (entityFullModel.EntitiyGuid == ConditionData.Guid &&
                    entityInteractionType == ConditionData.InteractionType)
                {
                    _currentAmountOfInteraction--;
                    // The wrapper hears of the interaction before the count is checked, so it sees
                    // the final interaction before OnConditionFullfilled runs.
                    EntityInteractionWrapper.OnEntityInteracted(entityFullModel);
                    CheckForInteraction();
                }
            }
            else
            {
                if (entityFullModel.DataModel.EntityId == ConditionData.EntityId &&
                    entityInteractionType == ConditionData.InteractionType)
                {
                    _currentAmountOfInteraction--;
                    EntityInteractionWrapper.OnEntityInteracted(entityFullModel);
                    CheckForInteraction();
                }
            }
        }

        private void CheckForInteraction()
        {
            // Example: an InteractionAmount of 2 needs two matching interactions, and an amount of
            // 0 or less completes on the first match.
            if (_currentAmountOfInteraction <= 0)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
