using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Nested graph that turns the renderers of groups of the owner's RendererListHelper_Component on or off, then
/// raises Out.
/// </summary>
[Serializable]
public abstract class RendererGroupsToggle : NestedGraphLogic
{
    /// <summary>
    /// The component type name handed to the toggle action for every target.
    /// </summary>
    private static readonly string[] RendererComponent = { "Renderer" };

    private readonly uScriptAct_ToggleComponent _toggleComponent = new uScriptAct_ToggleComponent();
    private readonly bool _turnOn;

    protected RendererGroupsToggle(bool turnOn)
    {
        _turnOn = turnOn;
    }

    public override void SetParent(GameObject g)
    {
        base.SetParent(g);
        _toggleComponent.SetParent(g);
    }

    protected void Toggle(params int[] groups)
    {
        // Without a helper nothing is toggled and Out is not raised.
        RendererListHelper_Component helper = null != Owner ? Owner.GetComponent<RendererListHelper_Component>() : null;
        if (null == helper)
        {
            uScriptDebug.Log("Can't find RendererListHelper_Component on " + Owner, uScriptDebug.Type.Warning);
            return;
        }
        // Groups are flattened in the order given. A repeated group number adds its objects twice.
        GameObject[] targets = groups.SelectMany(helper.GetGroup).ToArray();
        if (_turnOn)
        {
            _toggleComponent.TurnOn(targets, RendererComponent);
        }
        else
        {
            _toggleComponent.TurnOff(targets, RendererComponent);
        }
        // Out is raised only when the toggle action reports Out.
        if (_toggleComponent.Out)
        {
            RaiseOut();
        }
    }
}
