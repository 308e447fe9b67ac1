// Stands in for Unity's UnityEvent<T0>: runtime listeners taking one argument.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent<T0>
    {
        private List<UnityAction<T0>> _listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            Listeners.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            Listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            Listeners.Clear();
        }

        /// <summary>
        /// Only runtime listeners; Unity also calls persistent ones.
        /// </summary>
        public void Invoke(T0 arg0)
        {
            foreach (var call in Listeners.ToArray())
            {
                call(arg0);
            }
        }

        private List<UnityAction<T0>> Listeners => _listeners ?? (_listeners = new List<UnityAction<T0>>());
    }
}
