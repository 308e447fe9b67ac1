// Stands in for uScript's Compare GameObjects condition: the same object, or, when asked, the same tag or name;
// ReportNull logs a comparison with a missing object.
using UnityEngine;

public class uScriptCon_CompareGameObjects : uScriptLogic
{
    public bool Same { get; private set; }

    public void In(GameObject A, GameObject B, bool CompareByTag, bool CompareByName, bool ReportNull)
    {
        if (A == null || B == null)
        {
            if (ReportNull)
            {
                uScriptDebug.Log("Compare GameObjects got a null object", uScriptDebug.Type.Warning);
            }
            Same = A == null && B == null;
            return;
        }
        Same = A == B || (CompareByTag && A.tag == B.tag) || (CompareByName && A.name == B.name);
    }
}
