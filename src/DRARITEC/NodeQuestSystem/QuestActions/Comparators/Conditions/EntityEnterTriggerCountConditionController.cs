/*
 * Counts enter and/or exit events on a configured trigger in which a configured entity is present,
 * and fulfils the condition once TriggeringAmount events have matched. Subscribe attaches one
 * shared handler to the enter event, the exit event or both, according to the Enter and Exit
 * flags. Each event passes through the pause check, then the trigger match, then the entity match,
 * and only then decrements the counter. The trigger is matched by guid or id, and the entity by
 * current character, guid or id.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class EntityEnterTriggerCountConditionController : ConditionController<EntityEnterTriggerCountCondition>
    {
        /// <summary>
        /// Remaining matching events needed. One event decrements it by one, however many matching
        /// entities the trigger holds.
        /// </summary>
        private int _currentAmountOfTriggering;

        public EntityEnterTriggerCountConditionController()
        {
        }

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        [Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }

        public override Condition BaseCondition => ConditionData;

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as EntityEnterTriggerCountCondition;
            // Throws when the passed condition is not an EntityEnterTriggerCountCondition, instead
            // of failing at the first field access.
            if (ConditionData == null)
                throw new System.NullReferenceException();
            _currentAmountOfTriggering = ConditionData.TriggeringAmount;
        }

        public override void Subscribe()
        {
            base.Subscribe();
            // With neither flag set, this method attaches no handler at all.
            if (ConditionData.Enter)
                EntitiesController.TriggerEntityEnter += OnTrigger;
            if (ConditionData.Exit)
                EntitiesController.TriggerEntityExit += OnTrigger;
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            // Both handlers are detached whatever the flags are; removing a handler that was never
            // added leaves a C# event unchanged.
            EntitiesController.TriggerEntityEnter -= OnTrigger;
            EntitiesController.TriggerEntityExit -= OnTrigger;
        }

        private void OnTrigger(EntityFullModel trigger, List<EntityFullModel> entitiesInTrigger)
        {
            if (IsPaused)
                return;

            CheckTriggerData(trigger, entitiesInTrigger);
        }

        private void CheckTriggerData(EntityFullModel trigger, List<EntityFullModel> entitiesInTrigger)
        {
            // The id comparison applies only when guid matching is off.
            var needTriggerCheck = (ConditionData.UseTriggerGuid && trigger.EntitiyGuid == ConditionData.TriggerGuid) ||
                                   (!ConditionData.UseTriggerGuid && trigger.DataModel.EntityId == ConditionData.TriggerId);

            if (!needTriggerCheck)
                return;

            // Any of the three tests suffices; the plain EntityId test applies only when neither
            // flag is set.
            var needEntityCheck =
                (ConditionData.UsePlayerCurrentCharacter &&
                 entitiesInTrigger.FirstOrDefault(x => x.DataModel.EntityId == CurrentCharacterController.CurrentCharacterId) != null) ||
                (ConditionData.UseEntityGuid &&
                 entitiesInTrigger.FirstOrDefault(x => x.EntitiyGuid == ConditionData.EntityGuid) != null) ||
                (!ConditionData.UsePlayerCurrentCharacter && !ConditionData.UseEntityGuid &&
                 entitiesInTrigger.FirstOrDefault(x => x.DataModel.EntityId == ConditionData.EntityId) != null);

            if (!needEntityCheck)
                return;

            _currentAmountOfTriggering--;
            CheckCondition();
        }

        private void CheckCondition()
        {
            // The decrement happens before this test, so a TriggeringAmount of 0 or less completes
            // on the first matching event.
            if (_currentAmountOfTriggering <= 0)
            {
                // Unsubscribe first so no further trigger event re-fires fulfilment.
                Unsubscribe();

                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
