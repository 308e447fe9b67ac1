/*
 * Relays EasyTouch's global On_Cancel event as a uScript event from this component. It subscribes
 * while enabled and unsubscribes on disable and destroy. Each cancel raises OnCancel with empty
 * arguments, whatever object the gesture touched.
 */
using UnityEngine;
using System;
using HedgehogTeam.EasyTouch;

[NodeAuthor(
    "Example Author",
    "http://author.example")]
[NodePath("EasyTouch/Events")]
[FriendlyName(
    "EasyTouch - On Cancel",
    "Uses EasyTouch On_Cancel to handle EasyTouch On_Cancel events.")]
[NodeCopyright(
    "Copyright 2015 Example Author")]
[NodeToolTip(
    "Uses EasyTouch On_Cancel to handle EasyTouch On_Cancel events.")]

public class EasyTouch_On_Cancel : uScriptEvent
{
    [FriendlyName("On_Cancel")]
    public event uScriptEventHandler OnCancel;

    void OnEnable()
    {
        EasyTouch.On_Cancel += On_Cancel;
    }

    void OnDisable()
    {
        EasyTouch.On_Cancel -= On_Cancel;
    }

    void OnDestroy()
    {
        EasyTouch.On_Cancel -= On_Cancel;
    }

    public void On_Cancel(Gesture gesture)
    {
        TouchGesture();
    }

    private void TouchGesture()
    {
        // Skipped when no uScript handler is attached, so the delegate is never invoked while
        // null.
        if (OnCancel != null)
        {
            OnCancel(this, new EventArgs());
        }
    }

    public delegate void uScriptEventHandler(object sender, EventArgs args);
}
