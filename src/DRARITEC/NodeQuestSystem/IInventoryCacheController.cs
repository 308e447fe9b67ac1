/*
 * Reads the inventory as a list of entity models and adds or removes one item at a time.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem.Models;

namespace DRARITEC.NodeQuestSystem
{
    public interface IInventoryCacheController
    {
        List<EntityFullModel> GetInventoryItems();
        void RemoveItemFromInventory(EntityFullModel item);
        void AddItemToInventory(EntityFullModel item);
    }
}
