using System.Collections.Generic;
using UnityEngine;

namespace TimelineExtension
{
    /// <summary>
    /// Named events that a timeline raises by key.
    /// </summary>
    public class EventTable : MonoBehaviour
    {
        public List<Entry> Entries = new List<Entry>();
    }
}
