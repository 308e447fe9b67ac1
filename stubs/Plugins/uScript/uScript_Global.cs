// Stands in for uScript's Global Events node: raises uScriptStart on its Start and uScriptLateStart on its first Update after that.
using System;

public class uScript_Global : uScriptEvent
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler uScriptStart;
    public event uScriptEventHandler uScriptLateStart;

    private bool _lateStarted;

    private void Start()
    {
        uScriptStart?.Invoke(this, EventArgs.Empty);
    }

    private void Update()
    {
        if (!_lateStarted)
        {
            _lateStarted = true;
            uScriptLateStart?.Invoke(this, EventArgs.Empty);
        }
    }
}
