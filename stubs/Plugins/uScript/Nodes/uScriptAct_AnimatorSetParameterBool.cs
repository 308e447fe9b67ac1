// Stands in for uScript's Animator Set Parameter (bool) node: sets a bool parameter on each target's Animator.
using UnityEngine;

public class uScriptAct_AnimatorSetParameterBool : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject[] Target, string Name, bool Value)
    {
        foreach (GameObject go in Target)
        {
            Animator animator = go != null ? go.GetComponent<Animator>() : null;
            if (animator != null)
            {
                animator.SetBool(Name, Value);
            }
        }
    }
}
