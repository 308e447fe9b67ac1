// Stands in for Unity's Slider: value kept within min/max (rounded with wholeNumbers);
// onValueChanged is raised whenever the value changes, also through a new min/max. A drag on an active, interactable
// slider sets the value under the pointer, whose position (no screen) is taken from the slider's left edge across its width.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Slider : Selectable, IDragHandler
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

        public void OnDrag(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
            {
                var rect = (RectTransform)transform;
                value = Mathf.Lerp(_minValue, _maxValue, eventData.position.x / (rect.offsetMax.x - rect.offsetMin.x));
            }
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
