// Stands in for uScript's AssetPathField attribute: the editor offers an asset picker of the given kind for a string socket.
public class AssetPathFieldAttribute : System.Attribute
{
    public readonly AssetType Type;

    public AssetPathFieldAttribute(AssetType type)
    {
        Type = type;
    }
}
