// Stands in for uScript's Send Custom Event (GameObject) node: sends a named event carrying a GameObject; with no
// sender given, the graph's owner sends it.
using UnityEngine;

public class uScriptAct_SendCustomEventGameObject : uScriptLogic
{
    private GameObject _parent;

    public override void SetParent(GameObject g)
    {
        _parent = g;
    }

    public void SendCustomEvent(string EventName, GameObject EventValue, uScriptCustomEvent.SendGroup sendGroup, GameObject EventSender)
    {
        uScriptCustomEvent.BroadcastCustomEvent(EventName, EventValue, sendGroup, EventSender != null ? EventSender : _parent);
    }
}
