// Stands in for uScript's Toggle Component node: enables, disables or flips the named components (by type name;
// "collider" is the Collider) on each target.
using System;
using UnityEngine;

public class uScriptAct_ToggleComponent : uScriptLogic
{
    public event EventHandler OnOut;
    public event EventHandler OffOut;
    public event EventHandler ToggleOut;

    public bool Out
    {
        get { return true; }
    }

    public void TurnOn(GameObject[] Target, string[] ComponentName)
    {
        Set(Target, ComponentName, enabled => true);
        OnOut?.Invoke(this, EventArgs.Empty);
    }

    public void TurnOff(GameObject[] Target, string[] ComponentName)
    {
        Set(Target, ComponentName, enabled => false);
        OffOut?.Invoke(this, EventArgs.Empty);
    }

    public void Toggle(GameObject[] Target, string[] ComponentName)
    {
        Set(Target, ComponentName, enabled => !enabled);
        ToggleOut?.Invoke(this, EventArgs.Empty);
    }

    private static void Set(GameObject[] targets, string[] names, Func<bool, bool> enabled)
    {
        foreach (GameObject go in targets)
        {
            if (go == null)
            {
                continue;
            }
            foreach (string name in names)
            {
                Component component = go.GetComponent(name.ToLowerInvariant() == "collider" ? "Collider" : name);
                var property = component == null ? null : component.GetType().GetProperty("enabled");
                if (property == null)
                {
                    uScriptDebug.Log("No component " + name + " to toggle on " + go.name, uScriptDebug.Type.Warning);
                    continue;
                }
                property.SetValue(component, enabled((bool)property.GetValue(component)));
            }
        }
    }
}
