// Stands in for uScript's lerper: the clock of the interpolation nodes. It runs over a time in game time, optionally
// smoothed, once or in loops (loopCount -1 loops for ever), and gives the fraction from start (0) to end (1).
using UnityEngine;

public class uScript_Lerper
{
    public enum LoopType
    {
        None,
        Loop,
        PingPong
    }

    private float _time;
    private LoopType _loopType;
    private float _loopDelay;
    private bool _smooth;
    private int _loopsLeft;
    private float _elapsed;
    private float _delayLeft;
    private bool _backward;

    public bool IsRunning { get; private set; }
    public bool IsDone { get; private set; }

    public float Fraction
    {
        get
        {
            float t = _time > 0f ? Mathf.Clamp01(_elapsed / _time) : 1f;
            if (_backward)
            {
                t = 1f - t;
            }
            return _smooth ? t * t * (3f - 2f * t) : t;
        }
    }

    public void Set(float time, LoopType loopType, float loopDelay, bool smooth, int loopCount)
    {
        _time = time;
        _loopType = loopType;
        _loopDelay = loopDelay;
        _smooth = smooth;
        _loopsLeft = loopCount;
        _elapsed = 0f;
        _delayLeft = 0f;
        _backward = false;
        IsDone = false;
        IsRunning = true;
    }

    public void Stop()
    {
        IsRunning = false;
    }

    public void Resume()
    {
        IsRunning = !IsDone;
    }

    public void Advance(float deltaTime)
    {
        if (!IsRunning)
        {
            return;
        }
        if (_delayLeft > 0f)
        {
            _delayLeft -= deltaTime;
            return;
        }
        _elapsed += deltaTime;
        if (_elapsed < _time)
        {
            return;
        }
        _elapsed = _time;
        if (_loopType == LoopType.None || _loopsLeft == 0)
        {
            IsDone = true;
            IsRunning = false;
            return;
        }
        if (_loopsLeft > 0)
        {
            _loopsLeft--;
        }
        _elapsed = 0f;
        _delayLeft = _loopDelay;
        _backward = _loopType == LoopType.PingPong && !_backward;
    }
}
