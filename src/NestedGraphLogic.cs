using System;
using UnityEngine;

/// <summary>
/// The part the project's small nested graphs share: the owner, the lifecycle calls the outer graph forwards (they
/// have nothing to do), and Out, raised when the graph's work is done.
/// </summary>
[Serializable]
public abstract class NestedGraphLogic : uScriptLogic
{
    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    protected GameObject Owner { get; private set; }

    public class LogicEventArgs : EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    public override void SetParent(GameObject g)
    {
        Owner = g;
    }

    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
    }

    protected void RaiseOut()
    {
        if (null != Out)
        {
            Out(this, new LogicEventArgs());
        }
    }
}
