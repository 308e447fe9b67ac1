/*
 * Extends the entity and inventory caches with the rest of the in-memory game state: playlist and
 * dialog location pairs, the inventory and quests, all settable. It can also restore all of it
 * from a GameState save and list entities grouped by location.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Core.Locations;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.MusicChange;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Quests.Model;

namespace DRARITEC.ElreVex.Core.Saves
{
    public interface IGameCacheController : IEntityCacheController, IInventoryCacheController
    {
        List<PlaylistLocationPair> PlaylistLocationPairs { get; set; }
        List<DialogLocationPair> DialogLocationPairs { get; set; }
        
        PlayerInventory Inventory { get; set; }

        List<QuestData> Quests { get; set; }

        void RestoreFromSave(GameState save);

        List<LocationEntitiesPair> GetLocationEntitiesPairs();
    }
}
