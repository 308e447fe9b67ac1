// Stands in for uScript's Move To Location node: moves the targets in a straight line to a location (or by an
// offset) over a time in game time; the graph calls Update each frame; Finished comes on arrival.
using System;
using UnityEngine;

public class uScriptAct_MoveToLocation : uScriptLogic
{
    private GameObject[] _targets = new GameObject[0];
    private Vector3[] _from = new Vector3[0];
    private Vector3[] _to = new Vector3[0];
    private float _totalTime;
    private float _elapsed;
    private bool _moving;

    public event EventHandler Finished;

    public bool Out
    {
        get { return true; }
    }

    public void In(GameObject[] targetArray, Vector3 location, bool asOffset, float totalTime)
    {
        _targets = targetArray;
        _from = new Vector3[targetArray.Length];
        _to = new Vector3[targetArray.Length];
        for (int i = 0; i < targetArray.Length; i++)
        {
            _from[i] = targetArray[i] != null ? targetArray[i].transform.position : Vector3.zero;
            _to[i] = asOffset ? _from[i] + location : location;
        }
        _totalTime = totalTime;
        _elapsed = 0f;
        _moving = true;
    }

    public void Cancel(GameObject[] targetArray, Vector3 location, bool asOffset, float totalTime)
    {
        _moving = false;
    }

    public void Update()
    {
        if (!_moving)
        {
            return;
        }
        _elapsed += Time.deltaTime;
        float t = _totalTime > 0f ? Mathf.Clamp01(_elapsed / _totalTime) : 1f;
        for (int i = 0; i < _targets.Length; i++)
        {
            if (_targets[i] != null)
            {
                _targets[i].transform.position = Vector3.Lerp(_from[i], _to[i], t);
            }
        }
        if (t >= 1f)
        {
            _moving = false;
            Finished?.Invoke(this, EventArgs.Empty);
        }
    }
}
