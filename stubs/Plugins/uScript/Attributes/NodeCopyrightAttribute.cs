// Stands in for uScript's NodeCopyright attribute: the node's copyright line in the editor.
public class NodeCopyrightAttribute : System.Attribute
{
    public readonly string Value;

    public NodeCopyrightAttribute(string copyright)
    {
        Value = copyright;
    }
}
