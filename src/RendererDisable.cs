using System;

/// <summary>
/// Nested graph that turns off the renderers of the owner's RendererListHelper_Component group number UseGroup, then
/// raises Out.
/// </summary>
[Serializable]
[FriendlyName("RendererDisable", "")]
[NodePath("Graphs")]
public class RendererDisable : RendererGroupsToggle
{
    public RendererDisable() : base(false)
    {
    }

    [FriendlyName("In", "")]
    public void In([FriendlyName("UseGroup", "")] int UseGroup)
    {
        Toggle(UseGroup);
    }
}
