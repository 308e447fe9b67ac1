// Stands in for uScript's Compare Vector2 condition: tells whether two vectors differ.
using UnityEngine;

public class uScriptCon_CompareVector2 : uScriptLogic
{
    public bool Different { get; private set; }

    public void In(Vector2 A, Vector2 B)
    {
        Different = A != B;
    }
}
