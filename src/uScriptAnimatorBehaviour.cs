/*
 * An Animator state behaviour that reports either entering or leaving its state, chosen by
 * IsEnter. It invokes the matching callback and passes itself, so a listener can read its
 * AnimatorBehaviourId.
 */
using UnityEngine;

public class uScriptAnimatorBehaviour : StateMachineBehaviour
{
public System.Action<uScriptAnimatorBehaviour> OnAnimatorStateEnter;
public System.Action<uScriptAnimatorBehaviour> OnAnimatorStateExit;

public string AnimatorBehaviourId = string.Empty;

[Header("True - On Enter, False - On Exit")]
public bool IsEnter = true;

public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
{
    // With IsEnter false, entering is ignored and only exit is reported.
    if (!IsEnter)
    {
        return;
    }

    if (OnAnimatorStateEnter != null)
    {
        OnAnimatorStateEnter(this);
    }
}


public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
{
    if (IsEnter)
    {
        return;
    }

    if (OnAnimatorStateExit != null)
    {
        OnAnimatorStateExit(this);
    }
}
}
