// Stands in for UnityEngine.PropertyAttribute: the base of the inspector's field attributes.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class PropertyAttribute : Attribute
    {
    }
}
