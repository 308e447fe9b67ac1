// Stands in for UnityEngine.SerializeField: marks a private field as serialized (read by Instantiate and the asset loader).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
