// Stands in for the common part of uScript's Interpolate ... Linear nodes: moves a value from start to end over a
// time; the graph drives it each frame.
using UnityEngine;

public abstract class uScriptAct_InterpolateLinearSmooth<T> : uScriptLogic
{
    private readonly uScript_Lerper _lerper = new uScript_Lerper();
    private T _start;
    private T _end;

    public bool Interpolating { get; private set; }
    public bool Finished { get; private set; }

    public void Begin(T startValue, T endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out T currentValue)
    {
        _start = startValue;
        _end = endValue;
        _lerper.Set(time, loopType, loopDelay, smooth, loopCount);
        Report(out currentValue);
    }

    public void Stop(T startValue, T endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out T currentValue)
    {
        _lerper.Stop();
        Report(out currentValue);
    }

    public void Resume(T startValue, T endValue, float time, uScript_Lerper.LoopType loopType, float loopDelay, bool smooth, int loopCount, out T currentValue)
    {
        _lerper.Resume();
        Report(out currentValue);
    }

    public bool Driven(out T currentValue)
    {
        bool running = _lerper.IsRunning;
        _lerper.Advance(Time.deltaTime);
        Report(out currentValue);
        return running;
    }

    protected abstract T Lerp(T start, T end, float fraction);

    private void Report(out T currentValue)
    {
        currentValue = Lerp(_start, _end, _lerper.Fraction);
        Interpolating = _lerper.IsRunning;
        Finished = _lerper.IsDone;
    }
}
