/*
 * Runs a collect-items task. It asks the open collect panel to set up slots for an entity type or
 * a single entity guid, seeded with matching items already in the inventory cache. It makes the
 * matching location entities interactive and highlighted, and keeps one CollectData record per
 * quest, scene and entity. Panel events add each new item to the cache. When all are collected,
 * the items are removed from the cache, highlighting is turned off, the record is dropped and
 * AllItemsCollected fires. After Init, each location load while a collection is current resumes
 * that scene's record or hides the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using HighlightingSystem;
using JetBrains.Annotations;
using UniRx;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.UI
{
	[UsedImplicitly]
	public class CollectItemsWrapper : ICollectItemsWrapper, IHighlighter
	{
		[Dependency]
		public IEntitiesController EntitiesController { get; set; }
		[Dependency]
		public BaseUIController UiController { get; set; }
		[Dependency]
		public IScenesSystem ScenesSystem { get; set; }
		[Dependency]
		public IInventoryCacheController InventoryCacheController { get; set; }
		[Dependency]
		public HighlightersKeeper HighlightersKeeper { get; set; }
		public event Action AllItemsCollected;
		public event Action ItemCollected;
		
		private CollectingItemPanel _collectingItemPanel;

		/// <summary>
		/// Records of unfinished collections. A scene reload uses them to resume the collection it
		/// belongs to.
		/// </summary>
		private List<CollectData> _collectItemsDataPairs = new List<CollectData>();
		private CollectData _currentCollectData;

		private Highlighter _higlighter;

		/// <summary>
		/// A set, so making the same item interactive twice adds its highlighter only once.
		/// </summary>
		private readonly HashSet<Highlighter> _interactiveHighlighters = new HashSet<Highlighter>();

		/// <summary>
		/// True only while a panel is known and its collecting animation flag is set. After all
		/// items are collected, the flag is cleared by the delayed timer.
		/// </summary>
		public bool CollectionAnimationIsPlaying
		{
			get
			{
				return _collectingItemPanel != null
					&& _collectingItemPanel.IsCollectingAnimationActive;
			}
		}
		public void Init()
		{
			// Unsubscribing first keeps repeated Init calls from attaching the handler twice.
			ScenesSystem.LocationFullyLoaded -= OnLocationFullyLoaded;
			ScenesSystem.LocationFullyLoaded += OnLocationFullyLoaded;
		}

		private void OnLocationFullyLoaded(SceneId sceneId)
		{
			_collectingItemPanel = UiController.GetOpenedWindow<ICollectPanelContainer>(false).CollectingItemPanel;

			if (_collectingItemPanel == null || _currentCollectData == null)
			{
				return;
			}

			// The record is matched by scene alone, so the first unfinished record for the loaded
			// scene is resumed, whatever its quest. With no record, the panel's subscriptions are
			// cleared and it is hidden.
			var savedData = _collectItemsDataPairs.FirstOrDefault(x => x.SceneId == sceneId);
			if (savedData != null)
			{
				_collectingItemPanel.RemoveAllSubscriptions();
				InitCollect(savedData);
			}
			else
			{
				_collectingItemPanel.RemoveAllSubscriptions();
				_collectingItemPanel.SetPanelVisible(false);
			}
		}

		public void OnInjected()
		{

		}

		public void InitCollect(CollectData collectData)
		{
			// Unpacks a saved record. The overload below finds the same record again by quest,
			// scene and entity and reuses it.
			InitCollect(collectData.QuestId, collectData.SceneId, collectData.EntityId, collectData.Count, collectData.Guid, collectData.IsUsingGuid);
		}
		
		public void InitCollect(QuestIDs questId, SceneId sceneId, EntityIDs itemsToCollect, int count, string guid, bool useGuid)
		{
			_collectingItemPanel = UiController.GetOpenedWindow<ICollectPanelContainer>(false).CollectingItemPanel;
			if (_collectingItemPanel == null)
			{
				Debug.LogError("[CollectItemsWrapper]: No collecting panel!");
				return;
			}

			_collectingItemPanel.RemoveAllSubscriptions();

			// With useGuid the panel is seeded with cached items of that one guid. Otherwise it is
			// seeded with every cached item of the entity type.
			var itemsInInventory = useGuid 
				? InventoryCacheController.GetInventoryItems().Where(x => x.EntitiyGuid == guid).ToList() 
				: InventoryCacheController.GetInventoryItems().Where(x => x.DataModel.EntityId == itemsToCollect).ToList();

			_collectingItemPanel.InitSlots(itemsToCollect, count, guid, useGuid, itemsInInventory);

			// An existing record is reused as it is: its Count, Guid and IsUsingGuid are not
			// updated from the new arguments.
			_currentCollectData = _collectItemsDataPairs.FirstOrDefault(x => x.QuestId == questId && x.SceneId == sceneId && x.EntityId == itemsToCollect);

			if (_currentCollectData == null)
			{
				_currentCollectData = new CollectData
				{
					QuestId = questId,
					SceneId = sceneId,
					EntityId = itemsToCollect,
					Count = count,
					Guid = guid,
					IsUsingGuid = useGuid
				};

				_collectItemsDataPairs.Add(_currentCollectData);
			}

			// The collected list is rebuilt from the cache on every init, so it matches what the
			// panel was seeded with.
			_currentCollectData.CollectedItems = itemsInInventory.ToList();

			SetItemsHiglighted(true, _currentCollectData);

			_collectingItemPanel.ItemCollected += OnItemCollected;
			_collectingItemPanel.AllItemsCollected += OnAllItemsCollected;
		}

		public void OnItemCollected(EntityFullModel entityModel)
		{
			// A repeated report of the same model is logged and ignored, so this method never adds
			// it to the cache twice.
			if (_currentCollectData.CollectedItems.Contains(entityModel))
			{
				Debug.LogError("[CollectItemsWrapper] item already added");
				return;
			}

			_currentCollectData.CollectedItems.Add(entityModel);
			InventoryCacheController.AddItemToInventory(entityModel);
			
			ItemCollected?.Invoke();
		}

		public void OnAllItemsCollected()
		{
			_collectingItemPanel.RemoveAllSubscriptions();

			SetItemsHiglighted(false, _currentCollectData);
			
			// CollectedItems was seeded from the cache, so items held before the collection
			// started are removed as well.
			foreach(var inventoryItem in _currentCollectData.CollectedItems)
			{
				InventoryCacheController.RemoveItemFromInventory(inventoryItem);
			}
			// The record is dropped before the current reference is cleared, so a later scene load
			// cannot resume a finished collection.
			_collectItemsDataPairs.Remove(_currentCollectData);
			_currentCollectData.CollectedItems.Clear();
			_currentCollectData = null;
			_collectingItemPanel.SetPanelVisible(false);
			// The animation flag is cleared 1.5 seconds after the panel hides, which is when
			// CollectionAnimationIsPlaying turns false.
			Observable.Timer(TimeSpan.FromSeconds(1.5)).DoOnCompleted((() =>
			{
				_collectingItemPanel.IsCollectingAnimationActive = false;
			})).Subscribe();

			AllItemsCollected?.Invoke();
		}

		private void SetItemsHiglighted(bool isVisible, CollectData collectData)
		{
			if (collectData == null)
			{
				Debug.LogError("[CollectItemsWrapper]: SetItemsHiglighted - collectData is null!");
				return;
			}
			
			var itemsOnLocation = new List<BaseEntityController>();
			// A guid record targets one entity; a null result is skipped in SetInteractive.
			// Otherwise every entity of the type on the location is affected.
			if (collectData.IsUsingGuid)
			{
				itemsOnLocation.Add(EntitiesController.GetEntityOnLocation(collectData.Guid));
			}
			else
			{
				itemsOnLocation.AddRange(EntitiesController.GetEntitiesOnLocation(collectData.EntityId));
			}

			foreach (var entityController in itemsOnLocation)
			{
				SetInteractive(entityController, isVisible);
			}
		}

		private void SetInteractive(BaseEntityController entityController, bool isInteractive)
		{
			if (entityController == null)
			{
				return;
			}
			
			// The collider is enabled with the highlight and disabled again when the collection
			// ends.
			if (entityController.InteractiveCollider != null)
			{
				entityController.InteractiveCollider.enabled = isInteractive;
			}

			// Holds the most recent highlighter; every interactive item's highlighter is kept in
			// _interactiveHighlighters, and SetHighlightOverlay acts on all of them.
			_higlighter = entityController.gameObject.GetComponent<Highlighter>();
			if (_higlighter != null)
			{
				if (isInteractive)
				{
					// The keeper stores this wrapper, not each item, once while any item is
					// interactive.
					if (_interactiveHighlighters.Add(_higlighter) && _interactiveHighlighters.Count == 1)
					{
						HighlightersKeeper.Add(this);
					}
				}
				else
				{
					if (_interactiveHighlighters.Remove(_higlighter) && _interactiveHighlighters.Count == 0)
					{
						HighlightersKeeper.Remove(this);
					}
				}

				// constant keeps the highlight on for as long as the item is collectible.
				_higlighter.constant = isInteractive;
			}
		}

		/// <summary>
		/// Applies the overlay to every currently interactive item. Destroyed highlighters compare
		/// equal to null and are skipped.
		/// </summary>
		public void SetHighlightOverlay(bool state)
		{
			foreach (Highlighter highlighter in _interactiveHighlighters)
			{
				if (highlighter != null)
				{
					highlighter.overlay = state;
				}
			}
		}
	}
}
