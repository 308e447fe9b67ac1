// Stands in for uScript's Graph Events node: the graph forwards its own OnEnable/OnDisable/OnDestroy, which this raises as events.
using System;

public class uScript_GraphEvents : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler uScriptEnable;
    public event uScriptEventHandler uScriptDisable;
    public event uScriptEventHandler uScriptDestroy;

    public void OnEnable()
    {
        uScriptEnable?.Invoke(this, EventArgs.Empty);
    }

    public void OnDisable()
    {
        uScriptDisable?.Invoke(this, EventArgs.Empty);
    }

    public void OnDestroy()
    {
        uScriptDestroy?.Invoke(this, EventArgs.Empty);
    }
}
