using System;

/// <summary>
/// Nested graph that sets the Animator bool named ActionName to false on every target, then raises Out.
/// </summary>
[Serializable]
[FriendlyName("Action1FalseState", "")]
[NodePath("Graphs")]
public class Action1FalseState : Action1State
{
    public Action1FalseState() : base(false)
    {
    }
}
