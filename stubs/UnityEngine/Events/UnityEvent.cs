// Stands in for Unity's UnityEvent: runtime listeners, called in the order added. A clone made by
// Instantiate starts without them, as in the engine (they are not serialized).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        private List<UnityAction> _listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            Listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            Listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            Listeners.Clear();
        }

        public void Invoke()
        {
            foreach (var call in Listeners.ToArray())
            {
                call();
            }
        }

        private List<UnityAction> Listeners => _listeners ?? (_listeners = new List<UnityAction>());
    }
}
