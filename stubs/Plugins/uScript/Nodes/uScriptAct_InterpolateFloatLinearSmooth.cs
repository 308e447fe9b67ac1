// Stands in for uScript's Interpolate Float Linear node: moves a float from start to end over a time; the graph drives it each frame.
using UnityEngine;

public class uScriptAct_InterpolateFloatLinearSmooth : uScriptLogic
{
    private readonly uScript_Lerper _lerper = new uScript_Lerper();
    private float _start;
    private float _end;

    public bool Interpolating { get; private set; }

    public void Begin(float startValue, float endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out float currentValue)
    {
        _start = startValue;
        _end = endValue;
        _lerper.Set(time, loopType, loopDelay, smooth, loopCount);
        Report(out currentValue);
    }

    public void Stop(float startValue, float endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out float currentValue)
    {
        _lerper.Stop();
        Report(out currentValue);
    }

    public void Resume(float startValue, float endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out float currentValue)
    {
        _lerper.Resume();
        Report(out currentValue);
    }

    public bool Driven(out float currentValue)
    {
        bool running = _lerper.IsRunning;
        _lerper.Advance(Time.deltaTime);
        Report(out currentValue);
        return running;
    }

    private void Report(out float currentValue)
    {
        currentValue = Mathf.Lerp(_start, _end, _lerper.Fraction);
        Interpolating = _lerper.IsRunning;
    }
}
