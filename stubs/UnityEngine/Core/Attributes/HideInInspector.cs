// Stands in for UnityEngine.HideInInspector: an inspector hint, without effect in a player.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
