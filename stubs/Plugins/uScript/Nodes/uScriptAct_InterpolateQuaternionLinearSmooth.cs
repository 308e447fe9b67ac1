// Stands in for uScript's Interpolate Quaternion Linear node: turns a rotation from start to end over a time; the graph drives it each frame.
using UnityEngine;

public class uScriptAct_InterpolateQuaternionLinearSmooth : uScriptLogic
{
    private readonly uScript_Lerper _lerper = new uScript_Lerper();
    private Quaternion _start;
    private Quaternion _end;

    public bool Interpolating { get; private set; }
    public bool Finished { get; private set; }

    public void Begin(Quaternion startValue, Quaternion endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out Quaternion currentValue)
    {
        _start = startValue;
        _end = endValue;
        _lerper.Set(time, loopType, loopDelay, smooth, loopCount);
        Report(out currentValue);
    }

    public void Stop(Quaternion startValue, Quaternion endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out Quaternion currentValue)
    {
        _lerper.Stop();
        Report(out currentValue);
    }

    public void Resume(Quaternion startValue, Quaternion endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out Quaternion currentValue)
    {
        _lerper.Resume();
        Report(out currentValue);
    }

    public bool Driven(out Quaternion currentValue)
    {
        bool running = _lerper.IsRunning;
        _lerper.Advance(Time.deltaTime);
        Report(out currentValue);
        return running;
    }

    private void Report(out Quaternion currentValue)
    {
        currentValue = Quaternion.Slerp(_start, _end, _lerper.Fraction);
        Interpolating = _lerper.IsRunning;
        Finished = _lerper.IsDone;
    }
}
