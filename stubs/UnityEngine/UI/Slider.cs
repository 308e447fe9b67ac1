// Stands in for Unity's Slider: value kept within min/max (rounded with wholeNumbers);
// onValueChanged is raised whenever the value changes, also through a new min/max.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        private float _minValue;
        private float _maxValue = 1f;
        private bool _wholeNumbers;
        private float _value;

        public UnityEvent<float> onValueChanged { get; set; } = new UnityEvent<float>();

        public float minValue
        {
            get { return _minValue; }
            set { _minValue = value; Set(_value); }
        }

        public float maxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; Set(_value); }
        }

        public bool wholeNumbers
        {
            get { return _wholeNumbers; }
            set { _wholeNumbers = value; Set(_value); }
        }

        public float value
        {
            get { return _value; }
            set { Set(value); }
        }

        private void Set(float input)
        {
            var next = Mathf.Clamp(input, _minValue, _maxValue);
            if (_wholeNumbers)
            {
                next = Mathf.Round(next);
            }
            if (next != _value)
            {
                _value = next;
                onValueChanged.Invoke(next);
            }
        }
    }
}
