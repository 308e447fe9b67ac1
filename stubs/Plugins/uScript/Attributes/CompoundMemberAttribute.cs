// Stands in for uScript's CompoundMember attribute: the sockets that the editor shows together with a graph variable.
public class CompoundMemberAttribute : System.Attribute
{
    public readonly string[] Members;

    public CompoundMemberAttribute(string[] members)
    {
        Members = members;
    }
}
