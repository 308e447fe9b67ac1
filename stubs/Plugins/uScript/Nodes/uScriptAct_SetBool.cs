// Stands in for uScript's Set Bool node: writes true or false into a graph variable.
public class uScriptAct_SetBool : uScriptLogic
{
    public void True(out bool Target)
    {
        Target = true;
    }

    public void False(out bool Target)
    {
        Target = false;
    }
}
