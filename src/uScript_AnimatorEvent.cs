/*
 * uScript event node that forwards animator signals to a graph through a single Event. On Start it
 * finds the Animator on the same GameObject. It subscribes to state enter and exit on each
 * uScriptAnimatorBehaviour found there, and to the time event on each AnimationTimeEventBehaviour.
 * All of these raise Event with the source behaviour's ID, so the graph tells sources apart only
 * by that ID.
 */
using System;
using DRARITEC.EntitySystem.Extensions;
using UnityEngine;

[NodePath("DRARITEC/Animator/Events")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Позволяет подключиться к событиям аниматора")]
[NodeAuthor("Interactive Ralnetor @ Ivan Petrov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Animator Event", "Позволяет подключиться к событиям аниматора")]
public class uScript_AnimatorEvent : uScriptEvent
{
    [FriendlyName("Event")]
    public event uScriptEventHandler Event;

    public delegate void uScriptEventHandler(object sender, uScriptAnimatorEventArgs args);

    /// <summary>
    /// Behaviours are collected once, when Start runs; only the instances returned at that moment
    /// are subscribed.
    /// </summary>
    void Start()
    {
        var animator = GetComponent<Animator>();

        if (animator == null)
        {
            UnityEngine.Debug.LogWarning("[uScript_AnimatorEvent] Can't get Animator component on " + gameObject);
            return;
        }

        ObserveAnimatorStateEnterExit(animator);
        ObserveAnimationTimeEvent(animator);
    }

    private void ObserveAnimatorStateEnterExit(Animator animator)
    {
        var scriptAnimatorBehaviours = animator.GetBehaviours<uScriptAnimatorBehaviour>();

        if (scriptAnimatorBehaviours.Length == 0)
            return;

        foreach (var scriptAnimatorBehaviour in scriptAnimatorBehaviours)
        {
            // Enter and exit share one handler, so the graph receives the same ID for both and
            // cannot tell them apart from the event data.
            scriptAnimatorBehaviour.OnAnimatorStateEnter += OnAnimatorStateEnterExit;
            scriptAnimatorBehaviour.OnAnimatorStateExit += OnAnimatorStateEnterExit;
        }
    }

    private void ObserveAnimationTimeEvent(Animator animator)
    {
        var behaviours = animator.GetBehaviours<AnimationTimeEventBehaviour>();

        if (behaviours.Length == 0)
            return;

        foreach (var behaviour in behaviours)
        {
            behaviour.AnimationTimeEvent += OnAnimationTimeEvent;
        }
    }

    /// <summary>
    /// The ID is copied into the args when the event fires, unlike AnimatorBehaviourEventArgs,
    /// which reads it later.
    /// </summary>
    private void OnAnimationTimeEvent(AnimationTimeEventBehaviour behaviour)
    {
        if (Event != null)
        {
            Event(this, new uScriptAnimatorEventArgs(behaviour.AnimatorBehaviourId));
        }
    }

    private void OnAnimatorStateEnterExit(uScriptAnimatorBehaviour scriptAnimatorBehaviour)
    {
        if (Event != null)
        {
            Event(this, new uScriptAnimatorEventArgs(scriptAnimatorBehaviour.AnimatorBehaviourId));
        }
    }
}

/// <summary>
/// Event data holding only the ID string of the behaviour that fired.
/// </summary>
public class uScriptAnimatorEventArgs : EventArgs
{
    private readonly string _animatorBehaviourId;

    public uScriptAnimatorEventArgs(string animatorBehaviourId)
    {
        this._animatorBehaviourId = animatorBehaviourId;
    }

    [FriendlyName("Animator Behaviour Id")]
    public string AnimatorBehaviourId => _animatorBehaviourId;
}
