/*
 * Relays EasyTouch's static two-finger simple-tap notification to uScript graph listeners. The
 * component adds its public handler to the static EasyTouch event in OnEnable and removes it in
 * OnDisable and OnDestroy, so only an enabled instance receives taps. Each tap goes from
 * On_SimpleTap2Fingers to TouchGesture. TouchGesture wraps the gesture in a new
 * OnSimpleTap2FingersEventArgs and raises OnSimpleTap2Fingers when something is listening. The
 * args class exposes the gesture as read-only properties: most forward a gesture field, and a few
 * call gesture methods at the moment they are read.
 */
using UnityEngine;

[NodePath("EasyTouch/Events")]
[NodeCopyright("Copyright 2015 Node Author")]
[NodeToolTip("Uses EasyTouch On_SimpleTap2Fingers to handle EasyTouch On_SimpleTap2Fingers events.")]
[NodeAuthor("Node Author", "http://nodeauthor.example")]

[FriendlyNameAttribute("EasyTouch - On Simple Tap 2 Fingers", "Uses EasyTouch On_SimpleTap2Fingers to handle EasyTouch On_SimpleTap2Fingers events.")] // Decorator for the Event; allows you to set the friendly name and coder tool tip.

public class EasyTouch_On_SimpleTap2Fingers : uScriptEvent
{
	#region Events

	/// <summary>
	/// This event is the node's only output. It stays null until a listener attaches, which
	/// TouchGesture checks before raising it.
	/// </summary>
	[FriendlyNameAttribute("On_SimpleTap2Fingers")]
	public event uScriptEventHandler OnSimpleTap2Fingers;

	/// <summary>
	/// Unity alternates OnEnable and OnDisable, so each enable adds the handler once and each
	/// disable removes it once. The handler is therefore in the static invocation list at most once
	/// at a time.
	/// </summary>
	private void OnEnable()
	{
        // The static event outlives this component. Without a matching removal, the static
        // delegate list would keep a reference to this object and keep invoking its handler.
        HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers += On_SimpleTap2Fingers;
	}

	private void OnDisable()
	{
        HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;
	}

	/// <summary>
	/// OnDisable runs before OnDestroy, so this removal usually finds nothing to remove. Removing a
	/// delegate that is not in the invocation list does nothing in C#, so the repetition is
	/// harmless.
	/// </summary>
	private void OnDestroy()
	{
         HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;
	}

    /// <summary>
    /// The gesture-only signature matches the static EasyTouch event, which lets this method group
    /// be added and removed there. It only forwards to TouchGesture.
    /// </summary>
    public void On_SimpleTap2Fingers(HedgehogTeam.EasyTouch.Gesture gesture)
	{
        TouchGesture(gesture);
    }

	/// <summary>
	/// The null check matters because invoking an event with no subscribers throws
	/// NullReferenceException. A new args object is built for each tap, so listeners never share an
	/// args instance across taps.
	/// </summary>
	private void TouchGesture(HedgehogTeam.EasyTouch.Gesture gesture)
	{
		if (OnSimpleTap2Fingers != null) {
			OnSimpleTap2Fingers(this, new OnSimpleTap2FingersEventArgs(gesture));
		}
	}

	#endregion

	/// <summary>
	/// The delegate is nested, so the handler type is specific to this node and carries its typed
	/// args. The swipe node declares a delegate with the same name without any conflict.
	/// </summary>
	public delegate void uScriptEventHandler(object sender, OnSimpleTap2FingersEventArgs args);

	/// <summary>
	/// Graph listeners read the tap's data from this wrapper. Every property except g_TargetGesture
	/// dereferences the stored gesture, so if the args are constructed with null, those getters
	/// throw NullReferenceException.
	/// </summary>
	public class OnSimpleTap2FingersEventArgs : System.EventArgs
	{
        /// <summary>
        /// Set once in the constructor and never reassigned. Each getter reads it when accessed,
        /// and nothing is cached in the args.
        /// </summary>
        private HedgehogTeam.EasyTouch.Gesture g_Gesture;

        public OnSimpleTap2FingersEventArgs(HedgehogTeam.EasyTouch.Gesture gesture)
		{
			g_Gesture = gesture;
		}

        [FriendlyNameAttribute("Gesture", "The gesture used in this EasyTouch event.")]
        [SocketStateAttribute(false, false)]
        public HedgehogTeam.EasyTouch.Gesture g_TargetGesture { get { return g_Gesture; } }

        [FriendlyNameAttribute("Finger Index", "The index of finger that started the drag event.")]
        [SocketStateAttribute(false, false)]
        public int i_FingerIndex { get { return g_Gesture.fingerIndex; } }

        [FriendlyNameAttribute("Touch Count", "The number of active touches.")]
        [SocketStateAttribute(false, false)]
        public int i_TouchCount { get { return g_Gesture.touchCount; } }

        /// <summary>
        /// Each Vector2/Vector3 pair returns the same gesture value. One side of each pair goes
        /// through Unity's implicit conversion, which adds z = 0 when widening or drops z when
        /// narrowing; for example, (120, 45) becomes (120, 45, 0).
        /// </summary>
        [FriendlyNameAttribute("Start Position Vector2", "The start position of the current gesture that fired the event as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_StartPosition { get { return g_Gesture.startPosition; } }

        [FriendlyNameAttribute("Start Position Vector3", "The start position of the current gesture that fired the event as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_StartPosition { get { return g_Gesture.startPosition; } }

        [FriendlyNameAttribute("Position Vector2", "The current position of the current gesture that fired the event as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_Position { get { return g_Gesture.position; } }

        [FriendlyNameAttribute("Position Vector3", "The current position of the current gesture that fired the event as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_Position { get { return g_Gesture.position; } }

        [FriendlyNameAttribute("Delta Position Vector2", "The delta position since last call as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_DeltaPosition { get { return g_Gesture.deltaPosition; } }

        [FriendlyNameAttribute("Delta Position Vector3", "The delta position since last call as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_DeltaPosition { get { return g_Gesture.deltaPosition; } }

        [FriendlyNameAttribute("Action Time", "The elapsed time in second since the begin of gesture.")]
        [SocketStateAttribute(false, false)]
        public float f_ActionTime { get { return g_Gesture.actionTime; } }

        [FriendlyNameAttribute("Delta Time", "The delta time since last call.")]
        [SocketStateAttribute(false, false)]
        public float f_DeltaTime { get { return g_Gesture.deltaTime; } }

        [FriendlyNameAttribute("Swipe", "The swipe or drag direction.")]
        [SocketStateAttribute(false, false)]
        public HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection etsw_SwipeDirection { get { return g_Gesture.swipe; } }

        /// <summary>
        /// Enum ToString yields the member name of the current direction and is evaluated again on
        /// every read.
        /// </summary>
        [FriendlyNameAttribute("Swipe As String", "Returns the swipe or drag direction as a string.")]
        [SocketStateAttribute(false, false)]
        public string s_SwipeDirection { get { return g_Gesture.swipe.ToString(); } }

        [FriendlyNameAttribute("Swipe Length", "The swipe length is pixels.")]
        [SocketStateAttribute(false, false)]
        public float f_SwipeLength { get { return g_Gesture.swipeLength; } }

        [FriendlyNameAttribute("Swipe Vector Vector2", "The swipe vector direciton as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_SwipeVector { get { return g_Gesture.swipeVector; } }

        [FriendlyNameAttribute("Swipe Vector Vector3", "The swipe vector direciton as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_SwipeVector { get { return g_Gesture.swipeVector; } }

        [FriendlyNameAttribute("Delta Pinch", "The delta pinch length in pixel since last call.")]
        [SocketStateAttribute(false, false)]
        public float f_DeltaPinch { get { return g_Gesture.deltaPinch; } }

        [FriendlyNameAttribute("Twist Angle", "The delta angle of the twist since the last call.")]
        [SocketStateAttribute(false, false)]
        public float f_TwistAngle { get { return g_Gesture.twistAngle; } }

        [FriendlyNameAttribute("Two Finger Distance", "The distance in pixel between two finger for a two finger gesture.")]
        [SocketStateAttribute(false, false)]
        public float f_TwoFingerDistance { get { return g_Gesture.twoFingerDistance; } }

        [FriendlyNameAttribute("Picked Object", "The current picked gameObject.")]
        [SocketStateAttribute(false, false)]
        public GameObject go_PickedObject { get { return g_Gesture.pickedObject; } }

        [FriendlyNameAttribute("Picked Camera", "The picked camera.")]
        [SocketStateAttribute(false, false)]
        public Camera c_PickedCamera { get { return g_Gesture.pickedCamera; } }

        [FriendlyNameAttribute("Is Camera a GUI Camera", "Is the picked camera is flag as GUI.")]
        [SocketStateAttribute(false, false)]
        public bool b_GUICamera { get { return g_Gesture.isGuiCamera; } }

        [FriendlyNameAttribute("Over GUI", "Is the current touch is over an Unity UI.")]
        [SocketStateAttribute(false, false)]
        public bool b_IsOverGUI { get { return g_Gesture.isOverGui; } }

        [FriendlyNameAttribute("Picked UI Element", "The current picked Unity UI.")]
        [SocketStateAttribute(false, false)]
        public GameObject go_PickedUIElement { get { return g_Gesture.pickedUIElement; } }

        /// <summary>
        /// Calls the gesture's world-point conversion on the current screen position on every read,
        /// so repeated reads repeat the computation. The Vector3 variant below makes the same call.
        /// </summary>
        [FriendlyNameAttribute("Touch To World Point Vector 2", "The current world position of the touch event as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_TouchToWorldPoint { get { return g_Gesture.GetTouchToWorldPoint(g_Gesture.position); } }

        [FriendlyNameAttribute("Touch To World Point Vector 3", "The current world position of the touch event as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_TouchToWorldPoint { get { return g_Gesture.GetTouchToWorldPoint(g_Gesture.position); } }

        /// <summary>
        /// Passes the picked object's transform position into the conversion, not the touch
        /// position.
        /// </summary>
        [FriendlyNameAttribute("Touch To World Point Picked Object Vector 2", "The current world position of the picked object as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_TouchToWorldPointPickedObject {
            get {
                Vector2 v = new Vector2();
                // UnityEngine.Object's bool conversion is false for both null and destroyed
                // objects. With nothing picked, the getter skips the conversion and returns the
                // zero vector (0, 0), which a caller cannot tell apart by value from a real result
                // at the origin.
                if (g_Gesture.pickedObject) {
                    v = g_Gesture.GetTouchToWorldPoint(g_Gesture.pickedObject.transform.position);
                }
                return v;
            }
        }

        /// <summary>
        /// Uses the same guard as the Vector2 variant and returns (0, 0, 0) when no object is
        /// picked.
        /// </summary>
        [FriendlyNameAttribute("Touch To World Point Picked Object Vector 3", "The current world position of the picked object as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_TouchToWorldPointPickedObject {
            get {
                Vector3 v = new Vector3();
                if (g_Gesture.pickedObject) {
                    v = g_Gesture.GetTouchToWorldPoint(g_Gesture.pickedObject.transform.position);
                }
                return v;
            }
        }

        [FriendlyNameAttribute("Altitude Angle", "Value of 0 radians indicates that the stylus is parallel to the surface, pi/2 indicates that it is perpendicular.")]
        [SocketStateAttribute(false, false)]
        public float f_AltitudeAngle { get { return g_Gesture.altitudeAngle; } }

        [FriendlyNameAttribute("Azimuth Angle", "Value of 0 radians indicates that the stylus is pointed along the x-axis of the device.")]
        [SocketStateAttribute(false, false)]
        public float f_AzimuthAngle { get { return g_Gesture.azimuthAngle; } }

        [FriendlyNameAttribute("Maximum Possible Pressure", "The maximum possible pressure value for a platform. If Input.touchPressureSupported returns false, the value of this property will always be 1.0f.")]
        [SocketStateAttribute(false, false)]
        public float f_MaximumPossiblePressure { get { return g_Gesture.maximumPossiblePressure; } }

        [FriendlyNameAttribute("Pressure", "The current amount of pressure being applied to a touch. 1.0f is considered to be the pressure of an average touch. If Input.touchPressureSupported returns false, the value of this property will always be 1.0f.")]
        [SocketStateAttribute(false, false)]
        public float f_pressure { get { return g_Gesture.pressure; } }

        [FriendlyNameAttribute("Radius", "An estimated value of the radius of a touch. Add radiusVariance to get the maximum touch size, subtract it to get the minimum touch size.")]
        [SocketStateAttribute(false, false)]
        public float f_Radius { get { return g_Gesture.radius; } }

        [FriendlyNameAttribute("Radius Variance", "The amount that the radius varies by for a touch.")]
        [SocketStateAttribute(false, false)]
        public float f_RadiusVariance { get { return g_Gesture.radiusVariance; } }

        [FriendlyNameAttribute("Type", "A value that indicates whether a touch was of Direct, Indirect (or remote), or Stylus type.")]
        [SocketStateAttribute(false, false)]
        public HedgehogTeam.EasyTouch.EasyTouch.EvtType et_Type { get { return g_Gesture.type; } }

        /// <summary>
        /// Like the world-point properties, this one is method-backed: the gesture computes the
        /// angle at read time rather than storing it.
        /// </summary>
        [FriendlyNameAttribute("Swipe/Drag Angle", "The angle of the current swipe or drag.")]
        [SocketStateAttribute(false, false)]
        public float f_SwipeDragAngle { get { return g_Gesture.GetSwipeOrDragAngle(); } }

        [FriendlyNameAttribute("Normalized Position Vector2", "Gets the normalized position as a Vector2.")]
        [SocketStateAttribute(false, false)]
        public Vector2 v2_NormalizedPosition { get { return g_Gesture.NormalizedPosition(); } }

        [FriendlyNameAttribute("Normalized Position Vector3", "Gets the normalized position as a Vector3.")]
        [SocketStateAttribute(false, false)]
        public Vector3 v3_NormalizedPosition { get { return g_Gesture.NormalizedPosition(); } }

        /// <summary>
        /// The boolean argument selects the two-finger variant. This property and the next differ
        /// only in that flag, and so do the two first-picked-UI properties below.
        /// </summary>
        [FriendlyNameAttribute("Get Current Picked Object", "Gets the real picked object under the touch.")]
        [SocketStateAttribute(false, false)]
        public GameObject go_CurrentPickedObject { get { return g_Gesture.GetCurrentPickedObject(false); } }

        [FriendlyNameAttribute("Get Current Picked Object Two Finger Gesture", "Gets the real picked object under the touch during a two finger gesture.")]
        [SocketStateAttribute(false, false)]
        public GameObject go_CurrentPickedObjectTwoFinger { get { return g_Gesture.GetCurrentPickedObject(true); } }

        [FriendlyNameAttribute("Over UI Element", "Is the current touch is over an Unity UI.")]
        [SocketStateAttribute(false, false)]
        public bool b_OverUIElement { get { return g_Gesture.IsOverUIElement(); } }

        /// <summary>
        /// Returns the GameObject from the gesture's first-picked-UI lookup with the flag set to
        /// false. The getter itself performs no RectTransform test.
        /// </summary>
        [FriendlyNameAttribute("Get Current First Picked UI Element", "Is the current touch is over a specific RectTransform.")]
        [SocketStateAttribute(false, false)]
        public GameObject go_FirstUI { get { return g_Gesture.GetCurrentFirstPickedUIElement(false); } }

        [FriendlyNameAttribute("Get Current First Picked UI Element Two Finger Gesture", "Is the current touch is over a specific RectTransform during a two finger gesture.")]
        [SocketStateAttribute(false, false)]
        public GameObject go_FirstUITwoFingers { get { return g_Gesture.GetCurrentFirstPickedUIElement(true); } }
    }
}
