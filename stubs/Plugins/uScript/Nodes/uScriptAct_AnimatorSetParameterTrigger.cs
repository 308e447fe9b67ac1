// Stands in for uScript's Animator Set Parameter (trigger) node: sets a trigger on each target's Animator.
using UnityEngine;

public class uScriptAct_AnimatorSetParameterTrigger : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject[] Target, string Name)
    {
        foreach (GameObject go in Target)
        {
            Animator animator = go != null ? go.GetComponent<Animator>() : null;
            if (animator != null)
            {
                animator.SetTrigger(Name);
            }
        }
    }
}
