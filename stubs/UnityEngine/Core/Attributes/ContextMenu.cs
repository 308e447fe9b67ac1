// Stands in for UnityEngine.ContextMenu: an editor menu entry, without effect in a player.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}
