// Stands in for uScript's Interpolate Float Linear node: moves a float from start to end over a time; the graph drives it each frame.
using UnityEngine;

public class uScriptAct_InterpolateFloatLinearSmooth : uScriptAct_InterpolateLinearSmooth<float>
{
    protected override float Lerp(float start, float end, float fraction) => Mathf.Lerp(start, end, fraction);
}
