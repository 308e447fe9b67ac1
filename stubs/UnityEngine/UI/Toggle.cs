// Stands in for Unity's Toggle: a click flips isOn; onValueChanged is raised when isOn changes. In a group, a toggle
// switched on turns the others off, and the group's only one on stays on (and raises onValueChanged with true).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        private bool _isOn;

        public UnityEvent<bool> onValueChanged { get; set; } = new UnityEvent<bool>();

        public ToggleGroup group { get; set; }

        public bool isOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn != value)
                {
                    _isOn = value;
                    if (group != null && IsActive() && (_isOn || !group.AnyTogglesOn()))
                    {
                        _isOn = true;
                        group.NotifyToggleOn(this);
                    }
                    onValueChanged.Invoke(_isOn);
                }
            }
        }

        private void OnEnable() => group?.RegisterToggle(this);

        private void OnDisable() => group?.UnregisterToggle(this);

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }
}
