/*
 * Creates instances of a type: a factory registered for that exact type is used when present,
 * otherwise Activator.CreateInstance is called.
 */
using System;
using System.Collections.Generic;

namespace System.Yaml.Serialization
{
    /// <summary>
    /// Object Activator
    /// http://stackoverflow.com/questions/236127/creating-an-instance-from-a-type-in-c-sharp-4
    /// </summary>
    internal class ObjectActivator
    {
        private Dictionary<Type, Func<object>> activators = new Dictionary<Type, Func<object>>();

        public ObjectActivator()
        {
        }

        public void Add<T>(Func<object> activator) where T : class
        {
            // Dictionary.Add throws ArgumentException if a factory for the same type is already
            // registered.
            this.activators.Add(typeof(T), activator);
        }

        public T Activate<T>() where T : class
        {
            return (T)Activate(typeof(T));
        }

        public object Activate(Type type)
        {
            // Lookup is by exact type, so a factory registered for a base class is not used for
            // derived types.
            if (!activators.ContainsKey(type))
            {
                return Activator.CreateInstance(type);
            }

            return activators[type]();
        }
    }
}
