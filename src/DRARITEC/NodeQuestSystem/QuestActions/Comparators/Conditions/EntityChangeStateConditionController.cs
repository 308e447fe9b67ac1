/*
 * Counts entities reaching a configured state and marks the condition fulfilled once the
 * configured Amount has been reached. Init loads the data and seeds the counter.
 * CheckFirstpassConditionState subtracts the entities already in that state on the location. While
 * subscribed, OnEntityStateChanged subtracts one for each matching state-change event. UseGuid
 * chooses whether a single entity guid or an entity id is matched. CheckForAmount unsubscribes
 * before setting the fulfilled flag and raising the notification.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.EntitySystem.States;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class EntityChangeStateConditionController : ConditionController<EntityChangeStateCondition>
    {
        /// <summary>
        /// Remaining matches needed. It starts at ConditionData.Amount, counts down, and may go
        /// below zero.
        /// </summary>
        private int _currentAmount;

        public EntityChangeStateConditionController()
        {
        }

        public override Condition BaseCondition => ConditionData;

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as EntityChangeStateCondition;
            _currentAmount = ConditionData.Amount;
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
            var entitiesOnLoc = new List<BaseEntityController>();
            // With UseGuid, only the one entity with that guid is looked up. Otherwise every
            // entity on the location with the configured id is checked.
            if (ConditionData.UseGuid)
            {
                entitiesOnLoc.Add(EntitiesController.GetEntityOnLocation(ConditionData.Guid));
            }
            else
            {
                entitiesOnLoc = EntitiesController.GetEntitiesOnLocation(ConditionData.EntityId);
            }

            // Example: with Amount 3 and two matching entities already in the state, the counter
            // drops to 1, so one more matching event completes the condition.
            foreach (var ent in entitiesOnLoc)
            {
                if (ent != null)
                {
                    if (ent.BaseModel.CurrentState == ConditionData.EntityState)
                    {
                        _currentAmount--;
                    }
                }
                else
                {
                    // A null entry, such as a guid lookup that found nothing, only logs a warning
                    // and leaves the counter unchanged.
                    Debug.LogWarning("[EntityChangeStateConditionController]: Can't find entity in location!");
                }
            }

            CheckForAmount();
        }

        public override void Subscribe()
        {
            base.Subscribe();
            EntitiesController.EntityStateChanged += OnEntityStateChanged;
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            EntitiesController.EntityStateChanged -= OnEntityStateChanged;
        }

        private void OnEntityStateChanged(EntityFullModel entityFullModel, EntitiesStates entitiesStates)
        {
            // While paused, events are dropped rather than queued, so state changes during a pause
            // are not counted.
            if (IsPaused)
                return;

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
            // Testing <= rather than == still completes when the counter overshoots; for example,
            // an Amount of 0 completes on this first-pass check.
            if (_currentAmount <= 0)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
