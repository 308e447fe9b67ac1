// Stands in for uScript's NodeAutoAssignMasterInstance attribute: the editor wires the "_uScript" master object to the node's GameObject sockets.
public class NodeAutoAssignMasterInstanceAttribute : System.Attribute
{
    public readonly bool Value;

    public NodeAutoAssignMasterInstanceAttribute(bool value)
    {
        Value = value;
    }
}
