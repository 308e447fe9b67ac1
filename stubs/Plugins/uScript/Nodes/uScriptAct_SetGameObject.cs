// Stands in for uScript's Set GameObject node: copies a GameObject into a graph variable.
using UnityEngine;

public class uScriptAct_SetGameObject : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject Value, out GameObject TargetGameObject)
    {
        TargetGameObject = Value;
    }
}
