// Stands in for UnityEngine.CreateAssetMenuAttribute: an editor menu entry, without effect in a player.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }

        public string menuName { get; set; }
    }
}
