// Stands in for uScript's Interpolate Quaternion Linear node: turns a rotation from start to end over a time; the graph drives it each frame.
using UnityEngine;

public class uScriptAct_InterpolateQuaternionLinearSmooth : uScriptAct_InterpolateLinearSmooth<Quaternion>
{
    protected override Quaternion Lerp(Quaternion start, Quaternion end, float fraction) => Quaternion.Slerp(start, end, fraction);
}
