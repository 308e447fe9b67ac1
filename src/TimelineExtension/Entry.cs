using System;
using UnityEngine.Events;

namespace TimelineExtension
{
    /// <summary>
    /// Marked Serializable so Unity can store each string key with its UnityEvent in serialized
    /// data.
    /// </summary>
    [Serializable]
    public struct Entry
    {
        public string m_Key;
        public UnityEvent m_Event;
    }
}
