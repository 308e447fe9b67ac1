// Stands in for UnityEngine.RangeAttribute: an inspector hint, without effect in a player.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : PropertyAttribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}
