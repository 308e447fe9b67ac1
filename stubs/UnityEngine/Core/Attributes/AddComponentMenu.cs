// Stands in for UnityEngine.AddComponentMenu: an editor menu entry, without effect in a player.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
