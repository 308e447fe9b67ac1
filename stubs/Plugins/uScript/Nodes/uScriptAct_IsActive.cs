// Stands in for uScript's Is Active node: tells whether a GameObject is active in the hierarchy.
using UnityEngine;

public class uScriptAct_IsActive : uScriptLogic
{
    public bool Active { get; private set; }
    public bool Inactive { get; private set; }

    public void In(GameObject Target)
    {
        Active = Target != null && Target.activeInHierarchy;
        Inactive = Target != null && !Target.activeInHierarchy;
    }
}
