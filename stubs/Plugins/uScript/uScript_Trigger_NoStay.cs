// Stands in for uScript's trigger event node without the stay event: raises the owner's trigger enters and exits.
using System;
using UnityEngine;

public class uScript_Trigger_NoStay : uScriptEvent
{
    public delegate void uScriptEventHandler(object sender, TriggerEventArgs args);

    public event uScriptEventHandler OnEnterTrigger;
    public event uScriptEventHandler OnExitTrigger;

    private void OnTriggerEnter(Collider other)
    {
        OnEnterTrigger?.Invoke(this, new TriggerEventArgs(other.gameObject));
    }

    private void OnTriggerExit(Collider other)
    {
        OnExitTrigger?.Invoke(this, new TriggerEventArgs(other.gameObject));
    }

    public class TriggerEventArgs : EventArgs
    {
        public TriggerEventArgs(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        public GameObject GameObject { get; private set; }
    }
}
