// Stands in for uScript's Is Null condition: null when every target is missing or destroyed.
using UnityEngine;

public class uScriptCon_IsNull : uScriptLogic
{
    public bool IsNull { get; private set; }
    public bool IsNotNull { get; private set; }

    public void In(GameObject[] Target)
    {
        IsNull = System.Array.TrueForAll(Target, go => go == null);
        IsNotNull = !IsNull;
    }
}
