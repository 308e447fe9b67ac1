/*
 * Relays EasyTouch's On_Cancel2Fingers event as a uScript event, but only for gestures whose
 * picked object is this component's GameObject. The subscription lasts from enable until disable
 * or destroy. A matching cancel raises OnCancel2Fingers with empty arguments.
 */
using UnityEngine;
using System;
using HedgehogTeam.EasyTouch;

[NodeAuthor(
    "Example Author",
    "http://author.example")]
[NodePath("EasyTouch/Events")]
[FriendlyName(
    "EasyTouch - On Cancel 2 Fingers",
    "Uses EasyTouch On_Cancel2Fingers to handle EasyTouch On_Cancel2Fingers events.")]
[NodeCopyright(
    "Copyright 2015 Example Author")]
[NodeToolTip(
    "Uses EasyTouch On_Cancel2Fingers to handle EasyTouch On_Cancel2Fingers events.")]

public class EasyTouch_On_Cancel2Fingers : uScriptEvent
{
    [FriendlyName("On_Cancel2Fingers")]
    public event uScriptEventHandler OnCancel2Fingers;

    void OnEnable()
    {
        EasyTouch.On_Cancel2Fingers += On_Cancel2Fingers;
    }

    void OnDisable()
    {
        EasyTouch.On_Cancel2Fingers -= On_Cancel2Fingers;
    }

    void OnDestroy()
    {
        EasyTouch.On_Cancel2Fingers -= On_Cancel2Fingers;
    }

    public void On_Cancel2Fingers(Gesture gesture)
    {
        // Gestures over any other object, or over none, are ignored, so each node reacts only to
        // its own object.
        if (gesture.pickedObject == gameObject)
        {
            TouchGesture();
        }
    }

    private void TouchGesture()
    {
        if (OnCancel2Fingers != null)
        {
            OnCancel2Fingers(this, new EventArgs());
        }
    }

    public delegate void uScriptEventHandler(object sender, EventArgs args);
}
