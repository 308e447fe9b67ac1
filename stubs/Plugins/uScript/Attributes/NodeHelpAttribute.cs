// Stands in for uScript's NodeHelp attribute: the node's help link in the editor.
public class NodeHelpAttribute : System.Attribute
{
    public readonly string Value;

    public NodeHelpAttribute(string url)
    {
        Value = url;
    }
}
