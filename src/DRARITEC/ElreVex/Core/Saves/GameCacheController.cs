/*
 * Holds the live in-memory game world between saves. It keeps entity models grouped by scene and
 * keyed by guid, plus dialog and playlist pairs, quests and the inventory. RestoreFromSave
 * replaces all of this with copies taken from a GameState. Entity controllers then add and remove
 * their models as play goes on, and the save side reads the data back through the properties and
 * GetLocationEntitiesPairs to build the next GameState.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Quests.Model;
using DRARITEC.ScenesSystem;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Saves
{
    public class GameCacheController : SceneObject, IGameCacheController, IEntityCacheController, IInventoryCacheController
    {
        /// <summary>
        /// Maps scene id to a map of entity guid to model. It stays null until RestoreFromSave or
        /// the first AddEntity.
        /// </summary>
        private Dictionary<SceneId, Dictionary<string, EntityFullModel>> _cachedEntities;
        public List<PlaylistLocationPair> PlaylistLocationPairs { get; set; }
        public List<DialogLocationPair> DialogLocationPairs { get; set; }
        public List<QuestData> Quests { get; set; }
        public PlayerInventory Inventory { get; set; }

        public void RestoreFromSave(GameState save)
        {
            // ToDictionary throws if the save repeats a location id, or repeats an entity guid
            // within one location. Each model is cloned, so later edits to the cache do not reach
            // the save object.
            _cachedEntities = save.LocationsState.ToDictionary(x => x.LocationId,
                x => x.EntitiesOnLocation.ToDictionary(y => y.EntitiyGuid, y => y.Clone()));

            DialogLocationPairs = save.PlayerState.DialogLocationPairs.Select(x => x.Clone()).ToList();
            PlaylistLocationPairs = save.PlaylistLocationPairs.Select(x => x.Clone()).ToList();
            Quests = save.PlayerState.PlayerQuests.Select(x => x.Clone()).ToList();
            Inventory = save.CurrentInventory.Clone();
        }

        public void AddEntity(BaseEntityController entityController)
        {
            if (_cachedEntities == null)
            {
                _cachedEntities = new Dictionary<SceneId, Dictionary<string, EntityFullModel>>();
            }

            try
            {
                // Position is refreshed before the model is cached. On failure the warning is
                // logged and the exception rethrown, so nothing is cached.
                entityController.UpdatePositionInfo();
            }
            catch
            {
                UnityDebugExtension.Debug.LogWarning(("[GameSaveController]: Can't UpdatePositionInfo for " + entityController.EntityId).Colored(Colors.green));
                throw;
            }

            // Stores the controller's model object itself, not a copy.
            AddEntityCache(entityController.BaseModel);
        }

        public void RemoveEntity(BaseEntityController entityController)
        {
            // GetLocationDictionary creates an empty map for an unknown scene, so a removal for a
            // scene never seen leaves an empty entry behind instead of failing.
            var locationDictionary = GetLocationDictionary(entityController.BaseModel.LocationId);
            var guid = entityController.BaseModel.EntitiyGuid;

            if (locationDictionary.ContainsKey(guid))
            {
                locationDictionary.Remove(guid);
            }
        }

        public EntityFullModel GetEntity(string guid)
        {
            // Scans every scene's map and returns the first model with that guid, or null if none
            // has it.
            foreach(var locationDictionary in _cachedEntities.Values)
            {
                if (locationDictionary.ContainsKey(guid))
                {
                    return locationDictionary[guid];
                }
            }
            return null;
        }
        
        public List<EntityFullModel> GetEntities(SceneId locationId)
        {
            // Returns a new list, so callers may change it without touching the cache. A scene
            // with no map gives null, not an empty list.
            if (_cachedEntities.ContainsKey(locationId))
            {
                return _cachedEntities[locationId].Values.ToList();
            }
            return null;
        }

        public List<EntityFullModel> GetEntities()
        {
            return _cachedEntities.SelectMany(x => x.Value.Values).ToList();
        }

        public List<LocationEntitiesPair> GetLocationEntitiesPairs()
        {
            return _cachedEntities.Select(x => new LocationEntitiesPair(x.Key, x.Value.Values.ToList())).ToList();
        }


        /// <summary>
        /// Inserts or overwrites by guid in the map of the model's LocationId; adding the same guid
        /// again replaces the older model.
        /// </summary>
        private void AddEntityCache(EntityFullModel entityModel)
        {
            var locationDictionary = GetLocationDictionary(entityModel.LocationId);
            var guid = entityModel.EntitiyGuid;

            if (locationDictionary.ContainsKey(guid))
            {
                locationDictionary[guid] = entityModel;
            }
            else
            {
                locationDictionary.Add(guid, entityModel);
            }
        }

        private Dictionary<string, EntityFullModel> GetLocationDictionary(SceneId sceneId)
        {
            if (_cachedEntities.ContainsKey(sceneId))
            {
                return _cachedEntities[sceneId];
            }

            var newDictionary = new Dictionary<string, EntityFullModel>();
            _cachedEntities.Add(sceneId, newDictionary);

            return newDictionary;
        }

        public List<EntityFullModel> GetInventoryItems()
        {
            return Inventory.Items.ToList();
        }

        /// <summary>
        /// Logs an error instead of throwing when the item is absent.
        /// </summary>
        public void RemoveItemFromInventory(EntityFullModel item)
        {
            var wasRemoved = Inventory.Items.Remove(item);

            if (!wasRemoved)
            {
                Debug.LogError("[GameCacheController] Item not exist in inventory");
            }
        }

        public void AddItemToInventory(EntityFullModel item)
        {
            // Rejects an item that Contains already finds, logs an error and leaves the inventory
            // unchanged.
            if (Inventory.Items.Contains(item))
            {
                Debug.LogError("[GameCacheController] Item already exist in inventory");
                return;
            }
            
            Inventory.Items.Add(item);
        }
    }
}
