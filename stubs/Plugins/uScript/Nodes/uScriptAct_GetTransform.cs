// Stands in for uScript's Get Transform node: gives a GameObject's Transform.
using UnityEngine;

public class uScriptAct_GetTransform : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject Target, out Transform targetTransform)
    {
        targetTransform = Target != null ? Target.transform : null;
    }
}
