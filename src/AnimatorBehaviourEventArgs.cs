/*
 * Event data that exposes the behaviour ID of a uScriptAnimatorBehaviour to uScript graphs. The ID
 * is read from the behaviour each time the property is accessed.
 */
using System;

public class AnimatorBehaviourEventArgs : EventArgs
{
    private uScriptAnimatorBehaviour _animatorBehaviour;

    public AnimatorBehaviourEventArgs(uScriptAnimatorBehaviour uScriptAnimatorBehaviour)
    {
        _animatorBehaviour = uScriptAnimatorBehaviour;
    }

    [FriendlyName("Animator Behaviour ID", "ID анимационного поведения")]
    [SocketState(true, false)]
    public string BehaviourId => _animatorBehaviour.AnimatorBehaviourId;
}
