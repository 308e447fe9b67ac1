// Stands in for uScript's NodeToolTip attribute: the node's tool tip in the editor.
public class NodeToolTipAttribute : System.Attribute
{
    public readonly string Value;

    public NodeToolTipAttribute(string toolTip)
    {
        Value = toolTip;
    }
}
