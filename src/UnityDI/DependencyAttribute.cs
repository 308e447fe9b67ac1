using System;

namespace UnityDI
{
    /// <summary>
    /// Marks a public property that the container fills when it builds the object up.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DependencyAttribute : Attribute
    {
    }
}
