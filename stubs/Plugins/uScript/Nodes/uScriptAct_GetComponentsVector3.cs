// Stands in for uScript's Get Components (Vector3) node: splits a vector into x, y and z.
using UnityEngine;

public class uScriptAct_GetComponentsVector3 : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(Vector3 InputVector3, out float X, out float Y, out float Z)
    {
        X = InputVector3.x;
        Y = InputVector3.y;
        Z = InputVector3.z;
    }
}
