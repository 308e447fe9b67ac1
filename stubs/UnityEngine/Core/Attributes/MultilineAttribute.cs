// Stands in for UnityEngine.MultilineAttribute: an inspector hint, without effect in a player.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class MultilineAttribute : PropertyAttribute
    {
        public MultilineAttribute(int lines)
        {
        }
    }
}
