// Stands in for uScript's custom events: a named event with a value, sent as the "CustomEvent" message to the
// sender's parents, its children, or every object in the scene.
using System;
using UnityEngine;

public static class uScriptCustomEvent
{
    public enum SendGroup
    {
        Parents,
        Children,
        All
    }

    public static void BroadcastCustomEvent(string eventName, object eventValue, SendGroup sendGroup, GameObject sender)
    {
        var args = new CustomEventArgs(eventName, eventValue, sender);
        if (sendGroup == SendGroup.All)
        {
            foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
            {
                go.SendMessage("CustomEvent", args, SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (sendGroup == SendGroup.Parents)
        {
            for (Transform t = sender != null ? sender.transform : null; t != null; t = t.parent)
            {
                t.gameObject.SendMessage("CustomEvent", args, SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (sender != null)
        {
            SendToChildren(sender.transform, args);
        }
    }

    private static void SendToChildren(Transform t, CustomEventArgs args)
    {
        t.gameObject.SendMessage("CustomEvent", args, SendMessageOptions.DontRequireReceiver);
        foreach (Transform child in t)
        {
            SendToChildren(child, args);
        }
    }

    public class CustomEventArgs : EventArgs
    {
        public CustomEventArgs(string eventName, object eventValue, GameObject sender)
        {
            EventName = eventName;
            EventValue = eventValue;
            Sender = sender;
        }

        public string EventName { get; private set; }
        public object EventValue { get; private set; }
        public GameObject Sender { get; private set; }
    }
}
