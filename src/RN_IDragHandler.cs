/*
 * Exposes Unity's drag callback as a uScript event. When the EventSystem calls OnDrag on this
 * component, the call goes to the subscribers of On_Drag along with a new OnDragEventData. That
 * wrapper keeps a reference to the incoming PointerEventData and has one read-only property for
 * each value a graph may want, so nothing is computed or stored up front. Each value is read from
 * the wrapped object when its property is accessed, and the Vector3 variants widen the 2D pointer
 * vectors.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

[NodePath("Hidden Works/Events")]
[NodeCopyright("Copyright 2015 Hidden Works")]
[NodeToolTip("Uses the Unity Event System IDragHandler.")]
[NodeAuthor("Hidden Works", "http://hiddenworks.example")]
[FriendlyName("Hidden Works - IDragHandler", "Uses the Unity Event System IDragHandler.")]
public class RN_IDragHandler : uScriptEvent, IDragHandler
{

    /// <summary>
    /// Handlers receive the component itself as sender and the wrapper as data, so a subscriber can
    /// tell which object raised the drag.
    /// </summary>
    public delegate void uScriptEventHandler (object sender, OnDragEventData eventData);

    /// <summary>
    /// Holds the subscribers. It stays null until something subscribes, which is why OnDrag tests
    /// it before invoking.
    /// </summary>
    [FriendlyName("OnDrag")]
    public event uScriptEventHandler On_Drag;

    /// <summary>
    /// Called by the EventSystem through IDragHandler while a drag is in progress. Each call builds
    /// a new wrapper, so this method never reuses a data object from an earlier call.
    /// </summary>
    public void OnDrag (PointerEventData eventData)
    {
        // Invoking a null delegate would throw a NullReferenceException. The check also skips
        // creating the wrapper when no one is listening.
        if (On_Drag != null) {
            On_Drag (this, new OnDragEventData (eventData));
        }
    }

    /// <summary>
    /// Thin adapter whose getters pass straight through to the captured PointerEventData. It adds
    /// no state of its own.
    /// </summary>
    public class OnDragEventData : EventArgs
    {

        /// <summary>
        /// Stored as a reference rather than as copied values, so a property read after the
        /// callback returns sees whatever the object holds at that later time.
        /// </summary>
        PointerEventData e_EventData;

        /// <summary>
        /// The argument is not checked. If null were passed, every property getter below would
        /// throw NullReferenceException.
        /// </summary>
        public OnDragEventData (PointerEventData eventData)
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

        /// <summary>
        /// Reports the count as the EventSystem last set it; this class does not track clicks
        /// itself.
        /// </summary>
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
        /// The Vector2 delta converts implicitly to Vector3 with z set to 0, so a delta of (3, -2)
        /// comes back as (3, -2, 0).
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
        /// Returns the list object the event data exposes, with no copy made here. Adding or
        /// removing entries through this property changes that same list.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Hovered","List of objects in the hover stack.")]
        public List<GameObject> l_Hovered {
            get {
                return e_EventData.hovered;
            }
        }

        /// <summary>
        /// Unity computes this from delta and returns true whenever its squared magnitude is above
        /// zero. A delta of (0, 0) gives false; any other delta gives true.
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Is Pointer Moving","Is the pointer moving.")]
        public bool b_IsPointerMoving {
            get {
                return e_EventData.IsPointerMoving ();
            }
        }

        /// <summary>
        /// Uses the same test as IsPointerMoving, applied to scrollDelta, so it is false only for a
        /// scroll delta of exactly (0, 0).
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
        /// The explicit cast widens the vector the same way the implicit conversion does, leaving z
        /// at 0.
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

        /// <summary>
        /// Subtracting this from v2_Position gives the total drag offset. A press at (100, 50) with
        /// a current position of (130, 40) gives an offset of (30, -10).
        /// </summary>
        [SocketState(false, false)]
        [FriendlyName("Press Position Vector2","Position of the press as a Vector2.")]
        public Vector2 v2_PressPosition {
            get {
                return e_EventData.pressPosition;
            }
        }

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
        /// Reports the flag as it stands when read, not as it stood when the wrapper was created.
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
