// Stands in for uScript's NodePath attribute: the node's place in the editor's node menu.
public class NodePathAttribute : System.Attribute
{
    public readonly string Value;

    public NodePathAttribute(string path)
    {
        Value = path;
    }
}
