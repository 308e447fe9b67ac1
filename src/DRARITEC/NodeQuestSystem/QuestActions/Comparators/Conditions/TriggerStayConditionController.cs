/*
 * Checks how many selected entities are inside a configured trigger, and fulfils the condition
 * when that number reaches EntityCount. IsFlagged chooses between two modes. Unflagged, the
 * controller subscribes to TriggerEntityStay and tests each stay event. Flagged, it attaches no
 * handler; instead CheckFlaggedCondition is polled, reads the trigger's current occupants and sets
 * the fulfilled flag to the result. The trigger is matched by guid or id, and entities are counted
 * as any entity, the current character, a guid or an id.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class TriggerStayConditionController : ConditionController<TriggerStayCondition>, IFlaggedConditionController
    {
        public TriggerStayConditionController()
        {
        }

        [Dependency]
        public IEntitiesController EntitiesController { get; set; }

        [Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }

        public override Condition BaseCondition => ConditionData;

        /// <summary>
        /// Exposes the same condition data through IFlaggedCondition.
        /// </summary>
        public IFlaggedCondition FlaggedCondition => ConditionData;

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as TriggerStayCondition;
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            EntitiesController.TriggerEntityStay -= OnTriggerEntityStay;
        }

        public override void Subscribe()
        {
            base.Subscribe();
            // Flagged conditions skip the stay event entirely and depend on CheckFlaggedCondition
            // being called.
            if (ConditionData.IsFlagged)
                return;

            EntitiesController.TriggerEntityStay += OnTriggerEntityStay;
        }

        private void OnTriggerEntityStay(EntityFullModel triggerModel, List<EntityFullModel> entitiesInTrigger)
        {
            if (IsPaused)
                return;

            // A trigger that matches neither branch leaves the count at 0, so the event can only
            // pass when EntityCount is 0 or less.
            int curEntityCount = 0;
            // UseTriggerGuid makes the two branches exclusive; they differ only in how the trigger
            // is matched.
            if (ConditionData.UseTriggerGuid && triggerModel.EntitiyGuid == ConditionData.TriggerGuid)
            {
                if (ConditionData.IsAnyEntity)
                    curEntityCount = entitiesInTrigger.Count;
                else if (ConditionData.UsePlayerCurrentCharacter)
                {
                    EntityIDs curCharId = CurrentCharacterController.CurrentCharacterId;
                    curEntityCount = entitiesInTrigger.Count(x => x.DataModel.EntityId == curCharId);
                }
                else if (ConditionData.UseEntityGuid)
                    curEntityCount = entitiesInTrigger.Count(x => x.EntitiyGuid == ConditionData.EntityGuid);
                else
                    curEntityCount = entitiesInTrigger.Count(x => x.DataModel.EntityId == ConditionData.EntityId);
            }
            if (!ConditionData.UseTriggerGuid && triggerModel.DataModel.EntityId == ConditionData.TriggerId)
            {
                if (ConditionData.IsAnyEntity)
                    curEntityCount = entitiesInTrigger.Count;
                else if (ConditionData.UsePlayerCurrentCharacter)
                {
                    EntityIDs curCharId = CurrentCharacterController.CurrentCharacterId;
                    curEntityCount = entitiesInTrigger.Count(x => x.DataModel.EntityId == curCharId);
                }
                else if (ConditionData.UseEntityGuid)
                    curEntityCount = entitiesInTrigger.Count(x => x.EntitiyGuid == ConditionData.EntityGuid);
                else
                    curEntityCount = entitiesInTrigger.Count(x => x.DataModel.EntityId == ConditionData.EntityId);
            }

            // Example: with EntityCount 2, two matching entities in the trigger pass. Unlike the
            // counting controllers, this handler calls no Unsubscribe before raising fulfilment.
            if (curEntityCount >= ConditionData.EntityCount)
            {
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }

        public void CheckFlaggedCondition()
        {
            // The trigger is looked up afresh on each call, so the result reflects the location at
            // the moment of polling.
            BaseEntityController trigger = ConditionData.UseTriggerGuid? EntitiesController.GetEntityOnLocation(ConditionData.TriggerGuid) : EntitiesController.GetEntityOnLocation(ConditionData.TriggerId);
            // An entity that is not an ITriggerController is treated like a missing trigger: an
            // error is logged and the fulfilled flag is left as it was.
            if((trigger == null) || !(trigger  is ITriggerController))
            {
                UnityEngine.Debug.LogError("Can't find trigger!");
                return;
            }

            List<BaseEntityController> entitiesInTrigger = (trigger as ITriggerController).EntitiesInTrigger;
            // The polled check follows the same selector priority as stay events: any entity,
            // then the current character, then entity guid, then entity id.
            int curEntityCount = ConditionData.IsAnyEntity? entitiesInTrigger.Count :
                ConditionData.UsePlayerCurrentCharacter?
                entitiesInTrigger.Count(x => x.BaseModel.DataModel.EntityId == CurrentCharacterController.CurrentCharacterId) :
                ConditionData.UseEntityGuid? 
                entitiesInTrigger.Count(x => x.BaseModel.EntitiyGuid == ConditionData.EntityGuid) : 
                entitiesInTrigger.Count(x => x.BaseModel.DataModel.EntityId == ConditionData.EntityId);
            // The flag is assigned rather than only set, so it can turn false again when entities
            // leave. OnConditionFullfilled is not raised here.
            IsConditionFullfilled = curEntityCount >= ConditionData.EntityCount;
        }
    }
}
