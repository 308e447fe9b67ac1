// Stands in for uScript's Set Random Rotation node: gives each target random Euler angles within the ranges, keeping the preserved axes.
using UnityEngine;

public class uScriptAct_SetRandomRotation : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject[] Target, float MinX, float MaxX, float MinY, float MaxY, float MinZ, float MaxZ,
        bool PreserveX_Axis, bool PreserveY_Axis, bool PreserveZ_Axis)
    {
        foreach (GameObject go in Target)
        {
            if (go == null)
            {
                continue;
            }
            Vector3 angles = go.transform.eulerAngles;
            go.transform.eulerAngles = new Vector3(
                PreserveX_Axis ? angles.x : Random.Range(MinX, MaxX),
                PreserveY_Axis ? angles.y : Random.Range(MinY, MaxY),
                PreserveZ_Axis ? angles.z : Random.Range(MinZ, MaxZ));
        }
    }
}
