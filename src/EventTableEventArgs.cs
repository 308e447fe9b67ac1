/*
 * Event data carrying the key of the EventTable entry whose event fired, exposed to uScript graphs
 * as an output.
 */
using System;

public class EventTableEventArgs : EventArgs
{
    private string _eventKey;

    public EventTableEventArgs(string entryKey)
    {
        _eventKey = entryKey;
    }

    [FriendlyName("Entry key", "Ключ события")]
    [SocketState(true, false)]
    public string EntryKey => _eventKey;
}
