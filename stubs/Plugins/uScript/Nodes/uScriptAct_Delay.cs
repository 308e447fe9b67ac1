// Stands in for uScript's Delay node: AfterDelay comes once the duration has passed in game time (or after one frame
// when SingleFrame is set); the graph drives it each frame through DrivenDelay.
using UnityEngine;

public class uScriptAct_Delay : uScriptLogic
{
    private float _timeLeft;
    private bool _singleFrame;
    private bool _delaying;

    public bool Immediate { get; private set; }
    public bool AfterDelay { get; private set; }

    public void In(float Duration, bool SingleFrame)
    {
        _timeLeft = Duration;
        _singleFrame = SingleFrame;
        _delaying = true;
        Immediate = true;
        AfterDelay = false;
    }

    public void Stop(float Duration, bool SingleFrame)
    {
        _delaying = false;
        Immediate = false;
        AfterDelay = false;
    }

    public bool DrivenDelay()
    {
        Immediate = false;
        AfterDelay = false;
        if (!_delaying)
        {
            return false;
        }
        _timeLeft -= Time.deltaTime;
        if (_singleFrame || _timeLeft <= 0f)
        {
            _delaying = false;
            AfterDelay = true;
        }
        return true;
    }
}
