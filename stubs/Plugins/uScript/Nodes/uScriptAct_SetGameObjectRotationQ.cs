// Stands in for uScript's Set Rotation (Quaternion) node: sets or adds a rotation on each target, in world or local space.
using UnityEngine;

public class uScriptAct_SetGameObjectRotationQ : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject[] Target, Quaternion Rotation, Space CoordinateSystem, bool AsOffset)
    {
        foreach (GameObject go in Target)
        {
            if (go == null)
            {
                continue;
            }
            Transform t = go.transform;
            if (CoordinateSystem == Space.World)
            {
                t.rotation = AsOffset ? Rotation * t.rotation : Rotation;
            }
            else
            {
                t.localRotation = AsOffset ? t.localRotation * Rotation : Rotation;
            }
        }
    }
}
