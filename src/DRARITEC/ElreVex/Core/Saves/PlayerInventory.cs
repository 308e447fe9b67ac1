/*
 * Holds the entities in the player's inventory. Items starts as an empty list, and Clone builds a
 * new list from each item's own Clone, so changing the copy's list leaves the original alone.
 */
using System;
using System.Collections.Generic;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.EntitySystem.Models;
using System.Linq;

namespace DRARITEC.ElreVex.Core.Saves
{
    [Serializable]
    public class PlayerInventory
    {
        ///<summary> Entities list, which are stored in player inventory </summary>
        public List<EntityFullModel> Items;

        public PlayerInventory()
        {
            Items = new List<EntityFullModel>();
        }

        public PlayerInventory Clone()
        {
            return new PlayerInventory()
            {
                Items = Items.Select(x => x.Clone()).ToList()
            };
        }
    }
}
