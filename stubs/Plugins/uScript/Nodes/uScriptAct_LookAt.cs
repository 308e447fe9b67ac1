// Stands in for uScript's Look At node: turns the targets to face a focus (GameObject, component or point) over a
// time or at a speed in degrees per second, optionally without tilting about the locked axis; Finished when facing it.
using System;
using UnityEngine;

public class uScriptAct_LookAt : uScriptLogic
{
    public enum LockAxis
    {
        None,
        X,
        Y,
        Z
    }

    public delegate void uScriptEventHandler(object sender, EventArgs args);

    private GameObject[] _targets = new GameObject[0];
    private Quaternion[] _from = new Quaternion[0];
    private Quaternion[] _to = new Quaternion[0];
    private float _time;
    private float _degreesPerSecond;
    private bool _useDegreesPerSecond;
    private float _elapsed;
    private bool _turning;

    public event uScriptEventHandler Finished;

    public void In(GameObject[] Target, object Focus, float time, LockAxis lockAxis, float DegreesPerSecond, bool UseDegreesPerSecond)
    {
        Vector3 focus = Focus is Vector3 point ? point
            : Focus is GameObject go && go != null ? go.transform.position
            : Focus is Component c && c != null ? c.transform.position
            : Vector3.zero;
        _targets = Target;
        _from = new Quaternion[Target.Length];
        _to = new Quaternion[Target.Length];
        for (int i = 0; i < Target.Length; i++)
        {
            if (Target[i] == null)
            {
                continue;
            }
            Transform t = Target[i].transform;
            Vector3 direction = focus - t.position;
            if (lockAxis == LockAxis.X)
            {
                direction.x = 0f;
            }
            else if (lockAxis == LockAxis.Y)
            {
                direction.y = 0f;
            }
            else if (lockAxis == LockAxis.Z)
            {
                direction.z = 0f;
            }
            _from[i] = t.rotation;
            _to[i] = direction == Vector3.zero ? t.rotation : Quaternion.LookRotation(direction);
        }
        _time = time;
        _degreesPerSecond = DegreesPerSecond;
        _useDegreesPerSecond = UseDegreesPerSecond;
        _elapsed = 0f;
        _turning = true;
    }

    public void Update()
    {
        if (!_turning)
        {
            return;
        }
        _elapsed += Time.deltaTime;
        bool done = true;
        for (int i = 0; i < _targets.Length; i++)
        {
            if (_targets[i] == null)
            {
                continue;
            }
            Transform t = _targets[i].transform;
            if (_useDegreesPerSecond)
            {
                t.rotation = Quaternion.RotateTowards(t.rotation, _to[i], _degreesPerSecond * Time.deltaTime);
                done &= Quaternion.Angle(t.rotation, _to[i]) < 0.01f;
            }
            else
            {
                t.rotation = Quaternion.Slerp(_from[i], _to[i], _time > 0f ? Mathf.Clamp01(_elapsed / _time) : 1f);
                done &= _elapsed >= _time;
            }
        }
        if (done)
        {
            _turning = false;
            Finished?.Invoke(this, EventArgs.Empty);
        }
    }
}
