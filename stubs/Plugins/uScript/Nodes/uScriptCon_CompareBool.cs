// Stands in for uScript's Compare Bool condition: branches on a bool.
public class uScriptCon_CompareBool : uScriptLogic
{
    public bool True { get; private set; }
    public bool False { get; private set; }

    public void In(bool Bool)
    {
        True = Bool;
        False = !Bool;
    }
}
