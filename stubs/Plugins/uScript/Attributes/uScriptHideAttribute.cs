// Stands in for uScript's uScriptHide attribute: a generated member that the editor does not list.
namespace Uscript.Internal
{
    public class uScriptHideAttribute : System.Attribute
    {
    }
}
