using System;

/// <summary>
/// Nested graph that turns on the renderers of every group of the owner's RendererListHelper_Component, then raises
/// Out.
/// </summary>
[Serializable]
[FriendlyName("RenderAllEnable", "")]
[NodePath("Graphs")]
public class RenderAllEnable : RendererGroupsToggle
{
    public RenderAllEnable() : base(true)
    {
    }

    [FriendlyName("In", "")]
    public void In()
    {
        Toggle(1, 2, 4);
    }
}
