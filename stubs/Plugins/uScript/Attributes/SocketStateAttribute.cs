// Stands in for uScript's SocketState attribute: whether a node socket is shown and locked in the editor.
public class SocketStateAttribute : System.Attribute
{
    public readonly bool Visible;
    public readonly bool Locked;

    public SocketStateAttribute(bool visible, bool locked)
    {
        Visible = visible;
        Locked = locked;
    }
}
