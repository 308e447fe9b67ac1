// Stands in for the gesture outputs of EasyTouch's uScript event nodes: what the graphs read from the gesture that fired.
using System;
using HedgehogTeam.EasyTouch;
using UnityEngine;

public class EasyTouchGestureEventArgs : EventArgs
{
    private readonly Gesture _gesture;

    public EasyTouchGestureEventArgs(Gesture gesture)
    {
        _gesture = gesture;
    }

    public Gesture g_TargetGesture { get { return _gesture; } }
    public int i_FingerIndex { get { return _gesture.fingerIndex; } }
    public int i_TouchCount { get { return _gesture.touchCount; } }
    public Vector2 v2_StartPosition { get { return _gesture.startPosition; } }
    public Vector3 v3_StartPosition { get { return _gesture.startPosition; } }
    public Vector2 v2_Position { get { return _gesture.position; } }
    public Vector3 v3_Position { get { return _gesture.position; } }
    public Vector2 v2_DeltaPosition { get { return _gesture.deltaPosition; } }
    public Vector3 v3_DeltaPosition { get { return _gesture.deltaPosition; } }
    public float f_ActionTime { get { return _gesture.actionTime; } }
    public float f_DeltaTime { get { return _gesture.deltaTime; } }
    public EasyTouch.SwipeDirection etsw_SwipeDirection { get { return _gesture.swipe; } }
    public float f_SwipeLength { get { return _gesture.swipeLength; } }
    public Vector2 v2_SwipeVector { get { return _gesture.swipeVector; } }
    public Vector3 v3_SwipeVector { get { return _gesture.swipeVector; } }
    public float f_DeltaPinch { get { return _gesture.deltaPinch; } }
    public float f_TwistAngle { get { return _gesture.twistAngle; } }
    public float f_TwoFingerDistance { get { return _gesture.twoFingerDistance; } }
    public GameObject go_PickedObject { get { return _gesture.pickedObject; } }
    public Camera c_PickedCamera { get { return _gesture.pickedCamera; } }
    public bool b_GUICamera { get { return _gesture.isGuiCamera; } }
    public bool b_IsOverGUI { get { return _gesture.isOverGui; } }
    public GameObject go_PickedUIElement { get { return _gesture.pickedUIElement; } }
    public float f_AltitudeAngle { get { return _gesture.altitudeAngle; } }
    public float f_AzimuthAngle { get { return _gesture.azimuthAngle; } }
    public float f_MaximumPossiblePressure { get { return _gesture.maximumPossiblePressure; } }
    public float f_pressure { get { return _gesture.pressure; } }
    public float f_Radius { get { return _gesture.radius; } }
    public float f_RadiusVariance { get { return _gesture.radiusVariance; } }
    public EasyTouch.EvtType et_Type { get { return _gesture.type; } }
    public bool b_OverUIElement { get { return _gesture.IsOverUIElement(); } }
}
