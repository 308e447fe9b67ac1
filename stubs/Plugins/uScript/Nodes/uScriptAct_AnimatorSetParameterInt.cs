// Stands in for uScript's Animator Set Parameter (int) node: sets an integer parameter on each target's Animator.
using UnityEngine;

public class uScriptAct_AnimatorSetParameterInt : uScriptLogic
{
    public void In(GameObject[] Target, string Name, int Value)
    {
        foreach (GameObject go in Target)
        {
            Animator animator = go != null ? go.GetComponent<Animator>() : null;
            if (animator != null)
            {
                animator.SetInteger(Name, Value);
            }
        }
    }
}
