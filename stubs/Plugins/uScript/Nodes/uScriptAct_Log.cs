// Stands in for uScript's Log node: logs the prefix, the targets and the postfix as one line.
using UnityEngine;

public class uScriptAct_Log : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(object Prefix, object[] Target, object Postfix)
    {
        Debug.Log(Prefix + string.Concat(Target) + Postfix);
    }
}
