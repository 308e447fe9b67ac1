// Stands in for UnityEngine.RuntimeInitializeOnLoadMethodAttribute: a static method that the player calls before (or after) the first scene loads.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute()
        {
        }

        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType)
        {
            this.loadType = loadType;
        }

        public RuntimeInitializeLoadType loadType { get; } = RuntimeInitializeLoadType.AfterSceneLoad;
    }
}
