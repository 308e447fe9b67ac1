/*
 * Condition that is met once a given number of matching items is available, matched either by
 * entity GUID or by item id. Init checks the cached inventory. With too few items it starts
 * collection tracking in the collect wrapper; otherwise it removes the required items and reports
 * the condition met at once. Subscribe and Unsubscribe attach the wrapper's all-collected event
 * and, for storable conditions, the per-item event that raises StoreData.
 */
using System;
using System.Linq;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using UnityDI;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class CollectItemConditionController: ConditionController<CollectItemsCondition>, IStorableConditionController
    {
        [Dependency]
        public ICollectItemsWrapper CollectItemsWrapper { get; set; }
        [Dependency]
        public IInventoryCacheController InventoryCacheController { get; set; }
        
        public override Condition BaseCondition
        {
            get { return ConditionData; }
        }

        public override void Init(Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            // A condition of another type logs an error and stops here, leaving ConditionData
            // null.
            ConditionData = condition as CollectItemsCondition;
            if (ConditionData == null)
            {
                Debug.LogError("[CollectItemConditionController] Can't parse condition");
                return;
            }

            // UseGuid picks the matching rule: either the entity GUID is compared with the
            // condition's Guid, or the data model's EntityId is compared with ItemId.
            var itemList = ConditionData.UseGuid ? 
                InventoryCacheController.GetInventoryItems().Where(x => x.EntitiyGuid == ConditionData.Guid).ToList() : 
                InventoryCacheController.GetInventoryItems().Where(x => x.DataModel.EntityId == ConditionData.ItemId).ToList();
            // Example: with Count 3 and 2 matches, tracking starts, and InitCollect receives the
            // full Count of 3, not the shortfall of 1.
            if (itemList.Count < ConditionData.Count)
            {
                CollectItemsWrapper.InitCollect(LinkedQuest.QuestModel.QuestId, LinkedQuest.QuestModel.SceneId, ConditionData.ItemId, ConditionData.Count, ConditionData.Guid, ConditionData.UseGuid);
                if (ConditionData.IsStorable)
                {
                    // A storable condition asks for a save right after tracking starts.
                    OnStoreData();
                }
            }
            else
            {
                // Enough items: only Count matches are removed; with 3 matches and Count
                // 2 the third is kept.
                foreach (var item in itemList.Take(ConditionData.Count))
                {
                    InventoryCacheController.RemoveItemFromInventory(item);
                }
                // This runs inside Init, so a paused condition ignores it, and any
                // ConditionFullfilled listener attached only after Init does not receive it.
                OnAllItemsCollected();
            }
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            CollectItemsWrapper.AllItemsCollected -= OnAllItemsCollected;
            if (ConditionData.IsStorable)
            {
                CollectItemsWrapper.ItemCollected -= OnItemCollected;
            }
        }

        public override void Subscribe()
        {
            base.Subscribe();

            CollectItemsWrapper.AllItemsCollected += OnAllItemsCollected;
            if (ConditionData.IsStorable)
            {
                CollectItemsWrapper.ItemCollected += OnItemCollected;
            }
        }

        private void OnItemCollected()
        {
            // While paused, per-item events are ignored and no save is requested.
            if (IsPaused)
            {
                return;
            }
            if (ConditionData.IsStorable)
            {
                OnStoreData();
            }
        }

        private void OnAllItemsCollected()
        {
            if (IsPaused)
            {
                return;
            }
            // Unsubscribes before setting the flag and raising the event, so later wrapper events
            // do not reach this condition again.
            Unsubscribe();
            IsConditionFullfilled = true;
            OnConditionFullfilled();
        }

        #region IStorableConditionController

        /// <summary>
        /// The typed condition data also serves as the storable condition.
        /// </summary>
        public IStorableCondition StorableCondition
        {
            get
            {
                return ConditionData;
            }
        }

        public event Action StoreData;

        public void OnStoreData()
        {
            if (StoreData != null)
            {
                StoreData();
            }
        }

        #endregion
    }
}
