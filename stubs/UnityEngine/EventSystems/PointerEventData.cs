// Stands in for Unity's PointerEventData: the state of one pointer, filled by EventSystem.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        /// <summary>
        /// pointerId starts at 0 here, at -1 in Unity.
        /// </summary>
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public InputButton button { get; set; }
        public int clickCount { get; set; }
        public float clickTime { get; set; }
        public BaseInputModule currentInputModule { get; set; }
        public Vector2 delta { get; set; }
        public bool dragging { get; set; }
        public bool eligibleForClick { get; set; }
        public Camera enterEventCamera { get; set; }
        public List<GameObject> hovered { get; } = new List<GameObject>();
        public GameObject lastPress { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerEnter { get; set; }
        public int pointerId { get; set; }
        /// <summary>
        /// Unity's setter also moves the old value to lastPress.
        /// </summary>
        public GameObject pointerPress { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public Vector2 position { get; set; }
        public Camera pressEventCamera { get; set; }
        public Vector2 pressPosition { get; set; }
        public GameObject rawPointerPress { get; set; }
        public Vector2 scrollDelta { get; set; }
        public GameObject selectedObject { get; set; }
        public bool used { get; set; }
        public bool useDragThreshold { get; set; } = true;

        public bool IsPointerMoving()
        {
            return delta.sqrMagnitude > 0f;
        }

        public bool IsScrolling()
        {
            return scrollDelta.sqrMagnitude > 0f;
        }
    }
}
