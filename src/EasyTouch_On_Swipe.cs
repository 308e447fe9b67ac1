/*
 * Relays EasyTouch's static swipe start, swipe and swipe end notifications to three uScript graph
 * events. Each enable adds all three public handlers to the static EasyTouch events, and each
 * disable or destroy removes all three, keeping the two sets in step. A notification flows from
 * the matching On_ handler to a private raiser. That raiser builds a new OnSwipeEventArgs around
 * the gesture and invokes its event only when it has listeners. All three events share one args
 * type, whose properties only forward gesture fields or the swipe direction's name.
 */
using UnityEngine;

[NodePath("EasyTouch/Events")]
[NodeCopyright("Copyright 2015 Node Author")]
[NodeToolTip("Uses EasyTouch On_Swipe to handle EasyTouch On_Swipe events.")]
[NodeAuthor("Node Author", "http://nodeauthor.example")]

[FriendlyNameAttribute("EasyTouch - On Swipe", "Uses EasyTouch On_Swipe to handle EasyTouch On_Swipe events.")] // Decorator for the Event; allows you to set the friendly name and coder tool tip.


public class EasyTouch_On_Swipe : uScriptEvent
{
	#region Events

	/// <summary>
	/// The three events share the uScriptEventHandler signature and args type, so a listener can
	/// tell the phase apart only by which event it attached to.
	/// </summary>
	[FriendlyNameAttribute("On_SwipeStart")]
	public event uScriptEventHandler OnSwipeStart;

	[FriendlyNameAttribute("On_Swipe")]
	public event uScriptEventHandler OnSwipe;

	[FriendlyNameAttribute("On_SwipeEnd")]
	public event uScriptEventHandler OnSwipeEnd;

	/// <summary>
	/// The add and remove sets must list the same three events. An event added here but missing
	/// from OnDisable would keep calling this object after it is disabled.
	/// </summary>
	private void OnEnable()
	{
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart += On_SwipeStart;
		HedgehogTeam.EasyTouch.EasyTouch.On_Swipe += On_Swipe;
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd += On_SwipeEnd;
	}

	private void OnDisable()
	{
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart -= On_SwipeStart;
		HedgehogTeam.EasyTouch.EasyTouch.On_Swipe -= On_Swipe;
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd -= On_SwipeEnd;
	}

	/// <summary>
	/// Repeats the OnDisable removals. Removing a handler that is already gone does nothing for C#
	/// events, so running both is harmless.
	/// </summary>
	private void OnDestroy()
	{
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart -= On_SwipeStart;
		HedgehogTeam.EasyTouch.EasyTouch.On_Swipe -= On_Swipe;
		HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd -= On_SwipeEnd;
	}
	
	/// <summary>
	/// Each public handler matches the gesture-only signature of its static EasyTouch event and
	/// forwards to the private raiser for the same phase.
	/// </summary>
	public void On_SwipeStart( HedgehogTeam.EasyTouch.Gesture gesture )
	{
		SwipeStartGesture (gesture);
	}
		
	public void On_Swipe( HedgehogTeam.EasyTouch.Gesture gesture )
	{
		SwipeGesture (gesture);
	}

	public void On_SwipeEnd( HedgehogTeam.EasyTouch.Gesture gesture )
	{
		SwipeEndGesture (gesture);
	}

	/// <summary>
	/// Each raiser checks its own event for null first, because invoking an event with no
	/// subscribers throws NullReferenceException. A phase with no listener is dropped without any
	/// effect.
	/// </summary>
	private void SwipeStartGesture(HedgehogTeam.EasyTouch.Gesture gesture)
	{
		if (OnSwipeStart != null) {
			OnSwipeStart(this, new OnSwipeEventArgs(gesture));
		}
	}

	private void SwipeGesture(HedgehogTeam.EasyTouch.Gesture gesture)
	{
		if (OnSwipe != null) {
			OnSwipe(this, new OnSwipeEventArgs(gesture));
		}
	}

	private void SwipeEndGesture(HedgehogTeam.EasyTouch.Gesture gesture)
	{
		if (OnSwipeEnd != null) {
			OnSwipeEnd(this, new OnSwipeEventArgs(gesture));
		}
	}

	#endregion

	/// <summary>
	/// Nested per node, so this delegate name does not clash with the identically named one in the
	/// two-finger tap node.
	/// </summary>
	public delegate void uScriptEventHandler(object sender, OnSwipeEventArgs args);

	/// <summary>
	/// Carries the gesture for all three swipe phases. Unlike the two-finger tap args, it has no
	/// method-backed properties. Every getter except g_TargetGesture dereferences the gesture, so a
	/// null gesture makes them throw NullReferenceException.
	/// </summary>
	public class OnSwipeEventArgs : System.EventArgs
	{
		/// <summary>
		/// Assigned only by the constructor. Getters read it on each access rather than caching
		/// values.
		/// </summary>
		private HedgehogTeam.EasyTouch.Gesture g_Gesture;
		
		public OnSwipeEventArgs(HedgehogTeam.EasyTouch.Gesture gesture)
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
		/// Each Vector2/Vector3 pair returns the same gesture value, with Unity's implicit
		/// conversion adding z = 0 or dropping z; for example, (300, 80) read as a Vector3 gives
		/// (300, 80, 0).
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
		
		/// <summary>
		/// Times and deltas come straight from the gesture, with no unit conversion in this class.
		/// </summary>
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
		/// Returns the enum's member name, produced again by ToString on each read.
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
		/// The stylus, pressure and radius properties below forward raw gesture values. The args
		/// apply no scaling or range checks of their own.
		/// </summary>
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
    }
}
