/*
 * Turns Unity's pointer-down callback into a uScript event. When the EventSystem calls
 * OnPointerDown on this component, the call goes to the subscribers of On_PointerDown along with a
 * new OnPointerDownEventData. The nested class only wraps the PointerEventData it was given, and
 * its properties read from that object when accessed. The Vector3 properties are widened copies of
 * the 2D pointer vectors.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

[NodePath("Hidden Works/Events")]
[NodeCopyright("Copyright 2015 Hidden Works")]
[NodeToolTip("Uses the Unity Event System IPointerDownHandler.")]
[NodeAuthor("Hidden Works", "http://hiddenworks.example")]
[FriendlyName("Hidden Works - IPointerDownHandler", "Uses the Unity Event System IPointerDownHandler.")]
public class RN_IPointerHandler : uScriptEvent, IPointerDownHandler
{

    /// <summary>
    /// The signature passes this component as sender, so one handler can serve several objects and
    /// still tell them apart.
    /// </summary>
    public delegate void uScriptEventHandler (object sender, OnPointerDownEventData eventData);

    /// <summary>
    /// Stays null while it has no subscribers; OnPointerDown relies on that to decide whether to
    /// raise it.
    /// </summary>
    [FriendlyName("OnPointerDown")]
    public event uScriptEventHandler On_PointerDown;

    /// <summary>
    /// Entry point used by the EventSystem through IPointerDownHandler. A new wrapper is created
    /// for every call and handed to the subscribers.
    /// </summary>
    public void OnPointerDown (PointerEventData eventData)
    {
        // Without this test, a press on an object with no subscribers would throw
        // NullReferenceException when the delegate is invoked.
        if (On_PointerDown != null) {
            On_PointerDown (this, new OnPointerDownEventData (eventData));
        }
    }

    /// <summary>
    /// Holds no copies of pointer values; every getter goes straight to the wrapped
    /// PointerEventData.
    /// </summary>
    public class OnPointerDownEventData : EventArgs
    {

        /// <summary>
        /// The only state in the wrapper. Because it is a reference, values read later can differ
        /// from those at the moment of the press.
        /// </summary>
        PointerEventData e_EventData;

        /// <summary>
        /// No null check is done, so a null argument makes each later property access throw
        /// NullReferenceException.
        /// </summary>
        public OnPointerDownEventData (PointerEventData eventData)
        {
            e_EventData = eventData;
        }

        [SocketState(false, false)]
        [FriendlyName("Button","The InputButton for this event.")]
        public PointerEventData.InputButton ib_Button {
            get {
                return e_EventData.button;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Click Count","Number of clicks in a row.")]
        public int i_ClickCount {
            get {
                return e_EventData.clickCount;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Click Time","The last time a click event was sent.")]
        public float f_ClickTime {
            get {
                return e_EventData.clickTime;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Click Count","Number of clicks in a row.")]
        public BaseInputModule bim_CurrentInput {
            get {
                return e_EventData.currentInputModule;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Delta Vector2","Pointer delta since last update as a Vector2.")]
        public Vector2 v2_Delta {
            get {
                return e_EventData.delta;
            }
        }

        /// <summary>
        /// Implicit conversion sets z to 0, so a delta of (12.5, 4) is returned as (12.5, 4, 0).
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Delta Vector3","Pointer delta since last update as a Vector3.")]
        public Vector3 v3_Delta {
            get {
                return e_EventData.delta;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Dragging","Is a drag operation currently occuring.")]
        public bool b_Dragging {
            get {
                return e_EventData.dragging;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Eligible For Click","Is the element eligible for click.")]
        public bool b_EligibleForClick {
            get {
                return e_EventData.eligibleForClick;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Enter Event Camera","The camera associated with the last OnPointerEnter event.")]
        public Camera c_EnterEventCam {
            get {
                return e_EventData.enterEventCamera;
            }
        }

        /// <summary>
        /// Hands back the same list object the event data exposes, with no copy made here, so
        /// changing its contents changes that list.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Hovered","List of objects in the hover stack.")]
        public List<GameObject> l_Hovered {
            get {
                return e_EventData.hovered;
            }
        }

        /// <summary>
        /// Unity returns true when delta has a squared magnitude above zero. A delta of (0, 0)
        /// gives false.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Is Pointer Moving","Is the pointer moving.")]
        public bool b_IsPointerMoving {
            get {
                return e_EventData.IsPointerMoving ();
            }
        }

        /// <summary>
        /// Works like IsPointerMoving but tests scrollDelta, so any nonzero scroll amount gives
        /// true.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Is Scrolling","Is scroll being used on the input device.")]
        public bool b_IsScrolling {
            get {
                return e_EventData.IsScrolling ();
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Last Press","The GameObject for the last press event.")]
        public GameObject go_LastPress {
            get {
                return e_EventData.lastPress;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Pointer Current Raycast","RaycastResult associated with the current event.")]
        public RaycastResult rc_PointerCurrentRaycast {
            get {
                return e_EventData.pointerCurrentRaycast;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Pointer Drag","The object that is receiving OnDrag.")]
        public GameObject go_PointerDrag {
            get {
                return e_EventData.pointerDrag;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Pointer Enter","The object that received OnPointerEnter.")]
        public GameObject go_PointerEnter {
            get {
                return e_EventData.pointerEnter;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Pointer ID","Id of the pointer (touch id).")]
        public int i_PointerID {
            get {
                return e_EventData.pointerId;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Pointer Press","The GameObject that received the OnPointerDown.")]
        public GameObject go_PointerPress {
            get {
                return e_EventData.pointerPress;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Pointer Press Raycast","RaycastResult associated with the pointer press.")]
        public RaycastResult rc_PointerPressRaycast {
            get {
                return e_EventData.pointerPressRaycast;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Position Vector2","Current pointer position as a Vector2.")]
        public Vector2 v2_Position {
            get {
                return e_EventData.position;
            }
        }

        /// <summary>
        /// The explicit cast adds z = 0, so a position of (640, 360) becomes (640, 360, 0).
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Position Vector3","Current pointer position as a Vector3.")]
        public Vector3 v3_Position {
            get {
                return (Vector3)e_EventData.position;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Press Event Camera","The camera associated with the last OnPointerPress event.")]
        public Camera c_PressEventCamera {
            get {
                return e_EventData.pressEventCamera;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Press Position Vector2","Position of the press as a Vector2.")]
        public Vector2 v2_PressPosition {
            get {
                return e_EventData.pressPosition;
            }
        }

        /// <summary>
        /// Widened the same way as v3_Position. The z component is always 0 here because the source
        /// is a Vector2.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Press Position Vector3","Position of the press as a Vector3.")]
        public Vector3 v3_PressPosition {
            get {
                return (Vector3)e_EventData.pressPosition;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Raw Pointer Press","The object that the press happened on even if it can not handle the press event.")]
        public GameObject go_RawPointerPress {
            get {
                return e_EventData.rawPointerPress;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Scroll Delta Vector2","The amount of scroll since the last update as a Vector2.")]
        public Vector2 v2_ScrollDelta {
            get {
                return e_EventData.scrollDelta;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Scroll Delta Vector3","The amount of scroll since the last update as a Vector3.")]
        public Vector3 v3_ScrollData {
            get {
                return (Vector3)e_EventData.scrollDelta;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Selected Object", "The object currently considered selected by the EventSystem.")]
        public GameObject go_SelectedObject {
            get {
                return e_EventData.selectedObject;
            }
        }

        /// <summary>
        /// Read when accessed, not when the wrapper was created, so it reflects the flag as it
        /// stands at that later time.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Used","Is the event used?")]
        public bool b_Used {
            get {
                return e_EventData.used;
            }
        }

        [SocketState(false, false)]
        [FriendlyName("Used Drag Threshold","Should a drag threshold be used?")]
        public bool b_UsedDragThreshold {
            get {
                return e_EventData.useDragThreshold;
            }
        }

    }
}
