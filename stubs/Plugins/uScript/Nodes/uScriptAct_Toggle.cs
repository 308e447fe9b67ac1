// Stands in for uScript's Toggle node: turns GameObjects on, off or over (and, unless IgnoreChildren, their children too).
using System;
using UnityEngine;

public class uScriptAct_Toggle : uScriptLogic
{
    public event EventHandler OnOut;
    public event EventHandler OffOut;
    public event EventHandler ToggleOut;

    public void TurnOn(GameObject[] Target, bool IgnoreChildren)
    {
        Set(Target, IgnoreChildren, go => true);
        OnOut?.Invoke(this, EventArgs.Empty);
    }

    public void TurnOff(GameObject[] Target, bool IgnoreChildren)
    {
        Set(Target, IgnoreChildren, go => false);
        OffOut?.Invoke(this, EventArgs.Empty);
    }

    public void Toggle(GameObject[] Target, bool IgnoreChildren)
    {
        Set(Target, IgnoreChildren, go => !go.activeSelf);
        ToggleOut?.Invoke(this, EventArgs.Empty);
    }

    private static void Set(GameObject[] targets, bool ignoreChildren, Func<GameObject, bool> active)
    {
        foreach (GameObject go in targets)
        {
            if (go == null)
            {
                continue;
            }
            if (!ignoreChildren)
            {
                foreach (Transform child in go.transform)
                {
                    child.gameObject.SetActive(active(child.gameObject));
                }
            }
            go.SetActive(active(go));
        }
    }
}
