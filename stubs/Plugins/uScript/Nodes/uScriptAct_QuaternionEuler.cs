// Stands in for uScript's Quaternion Euler node: builds a rotation from Euler angles.
using UnityEngine;

public class uScriptAct_QuaternionEuler : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(float x, float y, float z, out Quaternion result)
    {
        result = Quaternion.Euler(x, y, z);
    }
}
