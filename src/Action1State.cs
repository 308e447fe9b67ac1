using System;
using UnityEngine;

/// <summary>
/// Nested graph that sets the Animator bool named ActionName to its value on every target, then raises Out.
/// </summary>
[Serializable]
public abstract class Action1State : NestedGraphLogic
{
    private readonly uScriptAct_AnimatorSetParameterBool _setParameterBool = new uScriptAct_AnimatorSetParameterBool();
    private readonly bool _value;

    protected Action1State(bool value)
    {
        _value = value;
    }

    public override void SetParent(GameObject g)
    {
        base.SetParent(g);
        _setParameterBool.SetParent(g);
    }

    [FriendlyName("In", "")]
    public void In([FriendlyName("ActionName", "")] string ActionName, [FriendlyName("Target", "")] GameObject[] Target)
    {
        _setParameterBool.In(Target, ActionName, _value);
        if (_setParameterBool.Out)
        {
            RaiseOut();
        }
    }
}
