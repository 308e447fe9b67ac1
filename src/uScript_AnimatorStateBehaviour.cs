/*
 * uScript event node with separate graph outputs for entering and leaving animator states. On
 * Start it gets the Animator on its GameObject and subscribes to each uScriptAnimatorBehaviour on
 * it. Each callback is wrapped in AnimatorBehaviourEventArgs so the graph can read the behaviour
 * ID.
 */
using System.Linq;
using UnityEngine;

[NodePath("DRARITEC/Animator/Events")]
[NodeCopyright("Copyright 2018 by Interactive Ralnetor")]
[NodeToolTip("Позволяет подключится к стейту анимации на котором есть компонент uScriptAnimatorBehaviour.")]
[NodeAuthor("Interactive Ralnetor @ Oleg Smirnov", "http://studio.example/")]
[NodeHelp("http://docs.uscript.net/#3-Working_With_uScript/3.4-Nodes.htm")]
[FriendlyName("Animator State Behaviour Event", "Позволяет подключится к стейту анимации на котором есть компонент uScriptAnimatorBehaviour.")]
public class uScript_AnimatorStateBehaviour : uScriptEvent
{
    public delegate void uScriptEventHandler(object sender, AnimatorBehaviourEventArgs args);

    [FriendlyName("On Animator State Enter")]
    public event uScriptEventHandler OnAnimatorStateEnter;

    [FriendlyName("On Animator State Exit")]
    public event uScriptEventHandler OnAnimatorStateExit;
    
    public void Start()
    {
        var animator = GetComponent<Animator>();

        if (animator == null)
        {
            Debug.LogWarning("[uScript_AnimatorStateBehaviour] Can't get Animator on " + gameObject);
            return;
        }

        var animatorBehaviours = animator.GetBehaviours<uScriptAnimatorBehaviour>().ToList();
        // A missing Animator only produces a warning, but an Animator without behaviours is logged
        // as an error. In both cases the node stays unsubscribed and never fires.
        if (animatorBehaviours.Count == 0)
        {
            Debug.LogError("[uScript_AnimatorStateBehaviour] Can't get uScriptAnimatorBehaviours on " + gameObject);
            return;
        }

        foreach (var scriptAnimatorBehaviour in animatorBehaviours)
        {
            scriptAnimatorBehaviour.OnAnimatorStateEnter += OnAnimatorBehStateEnter;
            scriptAnimatorBehaviour.OnAnimatorStateExit += OnAnimatorBehStateExit;
        }
    }
    
    private void OnAnimatorBehStateEnter(uScriptAnimatorBehaviour scriptAnimatorBehaviour)
    {
        if (OnAnimatorStateEnter != null)
        {
            // The args keep a reference to the behaviour, so BehaviourId is read when the graph
            // asks for it, not when the event fires.
            OnAnimatorStateEnter(this, new AnimatorBehaviourEventArgs(scriptAnimatorBehaviour));
        }
    }

    private void OnAnimatorBehStateExit(uScriptAnimatorBehaviour scriptAnimatorBehaviour)
    {
        if(OnAnimatorStateExit != null)
        {
            OnAnimatorStateExit(this, new AnimatorBehaviourEventArgs(scriptAnimatorBehaviour));
        }        
    }
}
