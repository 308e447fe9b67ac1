using System;

/// <summary>
/// Nested graph that turns on the renderers of the owner's RendererListHelper_Component group number UseGroup, then
/// raises Out.
/// </summary>
[Serializable]
[FriendlyName("RendererEnable", "")]
[NodePath("Graphs")]
public class RendererEnable : RendererGroupsToggle
{
    public RendererEnable() : base(true)
    {
    }

    [FriendlyName("In", "")]
    public void In([FriendlyName("UseGroup", "")] int UseGroup)
    {
        Toggle(UseGroup);
    }
}
