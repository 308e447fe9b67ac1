using System;

/// <summary>
/// Nested graph that turns off the renderers of every group of the owner's RendererListHelper_Component, then raises
/// Out.
/// </summary>
[Serializable]
[FriendlyName("RendererAllDisable", "")]
[NodePath("Graphs")]
public class RendererAllDisable : RendererGroupsToggle
{
    public RendererAllDisable() : base(false)
    {
    }

    [FriendlyName("In", "")]
    public void In()
    {
        Toggle(1, 2, 4);
    }
}
