// Stands in for Unity's Dropdown: a list of option labels and the selected index.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        private readonly List<string> _options = new List<string>();
        private int _value;

        public int value
        {
            get { return _value; }
            set { _value = Mathf.Clamp(value, 0, Mathf.Max(0, _options.Count - 1)); }
        }

        public void AddOptions(List<string> options)
        {
            _options.AddRange(options);
        }
    }
}
