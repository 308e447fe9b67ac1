// Stands in for uScript's Compare Float condition: tells whether A is greater than B.
public class uScriptCon_CompareFloat : uScriptLogic
{
    public bool GreaterThan { get; private set; }

    public void In(float A, float B)
    {
        GreaterThan = A > B;
    }
}
