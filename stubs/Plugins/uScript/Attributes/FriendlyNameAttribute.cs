// Stands in for uScript's FriendlyName attribute: the label and tool tip of a node, socket or event in the uScript editor.
public class FriendlyNameAttribute : System.Attribute
{
    public readonly string FriendlyName;
    public readonly string Description;

    public FriendlyNameAttribute(string name, string description = "")
    {
        FriendlyName = name;
        Description = description;
    }
}
