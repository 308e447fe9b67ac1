/*
 * Tests, as a uScript logic node, whether a touch gesture is over a target object's RectTransform.
 * In reads the RectTransform from the given GameObject, passes it and the optional camera to the
 * gesture's check, and stores the answer. Both output properties read that stored answer, so they
 * reflect the latest In call.
 */
using System;
using UnityEngine;

[NodeAuthor(
    "Example Author",
    "http://author.example")]
[NodePath("EasyTouch/Actions")]
[FriendlyName(
    "EasyTouch Is Over Rect Transform",
    "Return true if current touch is a Rect Transform.")]
[NodeCopyright(
    "Copyright 2015 Example Author")]
[NodeToolTip(
    "Return true if current touch is a Rect Transform.")]

public class EasyTouch_IsOverRectTransform : uScriptLogic
{
    /// <summary>
    /// Result of the latest In call. It is false before any call, so NotOverRectTransform reads
    /// true until then.
    /// </summary>
    private bool b_IsOverRect;

    public void In([FriendlyName("Gesture", "The gesture to check.")] HedgehogTeam.EasyTouch.Gesture g_Gesture, [FriendlyName("Target", "The object that contains the rect transform.")] GameObject go_RectTransform, [FriendlyName("Camera", "The target camera to check"), SocketState(false, false)] Camera c_Camera)
    {
        RectTransform r_RectTransform = go_RectTransform.GetComponent<RectTransform>();
        Debug.Log(r_RectTransform.ToString());
        // Unity's bool conversion treats a missing or destroyed camera as false, which sends that
        // case to the null-camera check.
        if (c_Camera)
        {
            b_IsOverRect = g_Gesture.IsOverRectTransform(r_RectTransform, c_Camera);
            Debug.Log(b_IsOverRect);
        }
        else if (!c_Camera)
        {
            b_IsOverRect = g_Gesture.IsOverRectTransform(r_RectTransform, null);
            Debug.Log(b_IsOverRect);
        }
    }
    [FriendlyName("Is Over Rect Transform")]
    public Boolean OverRectTransform
    {
        get
        {
            return this.b_IsOverRect;
        }
    }
    [FriendlyName("Is Not Over Rect Transform")]
    public Boolean NotOverRectTransform
    {
        get
        {
            return !this.b_IsOverRect;
        }
    }
}
