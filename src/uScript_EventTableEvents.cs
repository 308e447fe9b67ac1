/*
 * uScript event node that turns each EventTable entry's UnityEvent into OnEventTableEvent,
 * carrying that entry's key.
 */
using TimelineExtension;
using UnityEngine;

[NodePath("DRARITEC/Cinemachine/Events")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Позволяет подключится событиям EventTable.")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Get Events from Event Table", "Позволяет подключится событиям EventTable.")]
public class uScript_EventTableEvents : uScriptEvent
{
    private EventTable _eventTable;

    [FriendlyName("On EventTable Event")]
    public event uScriptEventHandler OnEventTableEvent;

    public delegate void uScriptEventHandler(object sender, EventTableEventArgs args);

    private void Awake()
    {
        _eventTable = GetComponent<EventTable>();

        if (_eventTable == null)
        {
            Debug.LogError("[uScript_EventTableEvents] Can't find EventTable on gameobject " + gameObject);
            return;
        }

        // Each entry gets its own listener closing over that entry. Its key, read when the event
        // fires, tells the graph which entry fired. Entries added after Awake get no listener.
        foreach (var entry in _eventTable.Entries)
        {
            entry.m_Event.AddListener(delegate
            {
                if (OnEventTableEvent != null)
                {
                    OnEventTableEvent(this, new EventTableEventArgs(entry.m_Key));
                }
            });
        }
    }
}
