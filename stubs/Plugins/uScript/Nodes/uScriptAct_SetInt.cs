// Stands in for uScript's Set Int node: copies a value into a graph variable.
public class uScriptAct_SetInt : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(int Value, out int Target)
    {
        Target = Value;
    }
}
