// Stands in for uScript's NodeAuthor attribute: the node's author and link in the editor.
public class NodeAuthorAttribute : System.Attribute
{
    public readonly string Author;
    public readonly string Url;

    public NodeAuthorAttribute(string author, string url)
    {
        Author = author;
        Url = url;
    }
}
