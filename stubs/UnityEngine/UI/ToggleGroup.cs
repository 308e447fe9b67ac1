// Stands in for Unity's ToggleGroup (switching off not allowed): of the enabled toggles in the group one at most is
// on, and the one that is on stays on when it is clicked.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        [NonSerialized]
        private readonly List<Toggle> _toggles = new List<Toggle>();

        internal void RegisterToggle(Toggle toggle) => _toggles.Add(toggle);

        internal void UnregisterToggle(Toggle toggle) => _toggles.Remove(toggle);

        internal bool AnyTogglesOn() => _toggles.Any(t => t.isOn);

        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle other in _toggles.Where(t => t != toggle).ToList())
            {
                other.isOn = false;
            }
        }
    }
}
