// Stands in for UnityEngine.ScriptableObject: a data asset with Awake/OnEnable like the engine's.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = Create(type);
            Wake(so);
            return so;
        }

        internal static ScriptableObject Create(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            PlayerLoop.ScriptableObjects.Add(so);
            return so;
        }

        internal static void Wake(ScriptableObject so)
        {
            Lifecycle.Call(so, "Awake");
            Lifecycle.Call(so, "OnEnable");
        }
    }
}
