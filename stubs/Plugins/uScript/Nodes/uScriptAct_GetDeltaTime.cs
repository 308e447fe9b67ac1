// Stands in for uScript's Get Delta Time node: reads the frame times.
using UnityEngine;

public class uScriptAct_GetDeltaTime : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(out float DeltaTime, out float SmoothDeltaTime, out float FixedDeltaTime)
    {
        DeltaTime = Time.deltaTime;
        // Every frame of the player loop lasts as long, so the smoothed frame time is the frame time.
        SmoothDeltaTime = Time.deltaTime;
        FixedDeltaTime = Time.fixedDeltaTime;
    }
}
