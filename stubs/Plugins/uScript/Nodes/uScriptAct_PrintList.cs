// Stands in for uScript's Print List node: logs each string of a list.
using UnityEngine;

public class uScriptAct_PrintList : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(string[] Strings)
    {
        foreach (string s in Strings)
        {
            Debug.Log(s);
        }
    }
}
