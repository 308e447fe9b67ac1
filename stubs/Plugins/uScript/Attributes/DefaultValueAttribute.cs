// Stands in for uScript's DefaultValue attribute: the value the editor puts into a new socket.
public class DefaultValueAttribute : System.Attribute
{
    public readonly object Value;

    public DefaultValueAttribute(object value)
    {
        Value = value;
    }
}
