// Stands in for uScript's Is In List (GameObject) node: tells whether every target is in the list, with the first one's index.
using System;
using UnityEngine;

public class uScriptAct_IsInListGameObject : uScriptLogic
{
    public bool InList { get; private set; }

    public void TestIfInList(GameObject[] Target, ref GameObject[] GameObjectList, out int Index)
    {
        GameObject[] list = GameObjectList ?? new GameObject[0];
        Index = Target.Length > 0 ? Array.IndexOf(list, Target[0]) : -1;
        InList = Target.Length > 0 && Array.TrueForAll(Target, go => Array.IndexOf(list, go) >= 0);
    }
}
