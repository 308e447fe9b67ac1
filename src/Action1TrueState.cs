using System;

/// <summary>
/// Nested graph that sets the Animator bool named ActionName to true on every target, then raises Out.
/// </summary>
[Serializable]
[FriendlyName("Action1TrueState", "")]
[NodePath("Graphs")]
public class Action1TrueState : Action1State
{
    public Action1TrueState() : base(true)
    {
    }
}
