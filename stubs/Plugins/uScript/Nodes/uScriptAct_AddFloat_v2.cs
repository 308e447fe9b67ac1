// Stands in for uScript's Add Float node: adds two floats, also given rounded to an int.
using System;

public class uScriptAct_AddFloat_v2 : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(float A, float B, out float FloatResult, out int IntResult)
    {
        FloatResult = A + B;
        IntResult = Convert.ToInt32(FloatResult);
    }
}
