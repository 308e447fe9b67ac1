// Stands in for uScript's Compare Bool Equality condition: tells whether two bools are equal.
public class uScriptCon_CompareBoolEquality : uScriptLogic
{
    public bool EqualTo { get; private set; }

    public void In(bool A, bool B)
    {
        EqualTo = A == B;
    }
}
