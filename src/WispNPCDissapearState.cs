/*
 * Plays a timed disappear sequence for an entity as a uScript graph. When the graph is enabled, it
 * fires a "Start" animator trigger on the RendererGroup4 objects, starts their particles, then
 * stops the RendererGroup2 particles and begins a chain of delays. The delays lead to running
 * "Action7" on the owner and to disabling renderer group 1, whose Out event fires "End" on
 * FXAnimator. Last, the entity's current state is finished and it switches at once to the
 * HideState read from WispHelper_Component. Node inputs are re-read from components on the owner
 * objects just before each node runs, and SetParent points every owner at the parent object. Awake
 * wires node events to relay methods, the Unity lifecycle calls are passed on to the nodes, and
 * Update polls every delay that is still running.
 */
using System.Collections.Generic;

using System;
using DRARITEC.EntitySystem;

/// <summary>
/// Graph class: each relay method runs one node with freshly gathered inputs and, based on that
/// node's output flags or events, calls the next relay.
/// </summary>
[System.Serializable]
[NodePath("Graphs")]
[FriendlyNameAttribute("Untitled", "")]
public class @WispNPCDissapearState : uScriptLogic
{
    /// <summary>
    /// Reads HideState from the WispHelper_Component on owner_Connection_6 on every call, so a
    /// change on the component is seen the next time. Returns EntitiesStates.None when the owner is
    /// unset or has no such component. The casts to UnityEngine.Object make these checks use
    /// Unity's overloaded equality, which also counts destroyed objects as null.
    /// </summary>
    private @DRARITEC.EntitySystem.States.EntitiesStates property_HideState_Detox_ScriptEditor_Parameter_HideState_7_Get_Refresh()
    {
        WispHelper_Component Get_WispHelper_Component;
        Get_WispHelper_Component = default(WispHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_6)
        {
            Get_WispHelper_Component = (WispHelper_Component)owner_Connection_6.GetComponent<WispHelper_Component>();
        }

        if (null != (UnityEngine.Object)Get_WispHelper_Component)
        {
            return Get_WispHelper_Component.HideState;
        }

        return DRARITEC.EntitySystem.States.EntitiesStates.None;
    }
    /// <summary>
    /// Pushes the cached HideState field onto the component on owner_Connection_6, and does nothing
    /// when the owner or the component is missing.
    /// </summary>
    private void property_HideState_Detox_ScriptEditor_Parameter_HideState_7_Set_Refresh()
    {
        WispHelper_Component Set_WispHelper_Component;
        Set_WispHelper_Component = default(WispHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_6)
        {
            Set_WispHelper_Component = (WispHelper_Component)owner_Connection_6.GetComponent<WispHelper_Component>();
        }

        if (null != (UnityEngine.Object)Set_WispHelper_Component)
        {
            Set_WispHelper_Component.HideState = this.property_HideState_Detox_ScriptEditor_Parameter_HideState_7;
        }
    }
    /// <summary>
    /// Set only by SetParent; every owner connection is copied from this object.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    //externals
    uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// True from OnEnable or Start until OnDisable. While it is false, SyncUnityHooks rebinds every
    /// owner to the parent, both hook methods subscribe to OnStateStart, and Relay_In_18 always
    /// refreshes its previous FXAnimator value.
    /// </summary>
    bool m_RegisteredForEvents = false;
    //self GO
    //owners
    UnityEngine.GameObject owner_Connection_6 = null;
    /// <summary>
    /// Supplies RendererGroup4, carries the uScript_EntityStateStart events, and is the one target
    /// of Action7.
    /// </summary>
    UnityEngine.GameObject owner_Connection_10 = null;
    /// <summary>
    /// Supplies FXAnimator and RendererGroup2.
    /// </summary>
    UnityEngine.GameObject owner_Connection_11 = null;
    //properties
    //nodes
    uScriptAct_AnimatorSetParameterTrigger logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1 = new uScriptAct_AnimatorSetParameterTrigger( );
    UnityEngine.GameObject[] logic_uScriptAct_AnimatorSetParameterTrigger_Target_1 = new UnityEngine.GameObject[]{};
    System.String logic_uScriptAct_AnimatorSetParameterTrigger_Name_1 = @"Start";
    System.Boolean logic_uScriptAct_AnimatorSetParameterTrigger_Out_1 = true;

    /// <summary>
    /// Particle node run on the RendererGroup4 objects; ClearParticles is false for both its start
    /// and stop calls.
    /// </summary>
    uScriptAct_Particles logic_uScriptAct_Particles_uScriptAct_Particles_2 = new uScriptAct_Particles( );
    UnityEngine.GameObject[] logic_uScriptAct_Particles_Target_2 = new UnityEngine.GameObject[]{};
    System.Boolean logic_uScriptAct_Particles_ClearParticles_2 = (bool) false;
    System.Boolean logic_uScriptAct_Particles_Out_2 = true;

    /// <summary>
    /// Group number 1 is what Relay_In_3 passes to In. This node's Out event, not a return value,
    /// carries the sequence on to the End trigger.
    /// </summary>
    RendererDisable logic_RendererDisable_RendererDisable_3 = new RendererDisable( );
    System.Int32 logic_RendererDisable_UseGroup_3 = (System.Int32) 1;

    /// <summary>
    /// Relay_In_4 overwrites target and state before its only call, so these defaults are never
    /// passed; isImmediate stays true.
    /// </summary>
    uScriptAct_EntityStateChange logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_4 = new uScriptAct_EntityStateChange( );
    UnityEngine.GameObject logic_uScriptAct_EntityStateChange_target_4 = default(UnityEngine.GameObject);
    DRARITEC.EntitySystem.States.EntitiesStates logic_uScriptAct_EntityStateChange_state_4 = default(DRARITEC.EntitySystem.States.EntitiesStates);
    System.Boolean logic_uScriptAct_EntityStateChange_isImmediate_4 = (bool) true;

    /// <summary>
    /// The state change in Relay_In_4 follows only when this node reports Out after finishing the
    /// current state.
    /// </summary>
    uScriptAct_EntityStateFinished logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_5 = new uScriptAct_EntityStateFinished( );
    UnityEngine.GameObject logic_uScriptAct_EntityStateFinished_gameObject_5 = default(UnityEngine.GameObject);
    System.Boolean logic_uScriptAct_EntityStateFinished_Out_5 = true;

    /// <summary>
    /// Second particle node, fed from RendererGroup2 instead of RendererGroup4.
    /// </summary>
    uScriptAct_Particles logic_uScriptAct_Particles_uScriptAct_Particles_8 = new uScriptAct_Particles( );
    UnityEngine.GameObject[] logic_uScriptAct_Particles_Target_8 = new UnityEngine.GameObject[]{};
    System.Boolean logic_uScriptAct_Particles_ClearParticles_8 = (bool) false;
    System.Boolean logic_uScriptAct_Particles_Out_8 = true;

    /// <summary>
    /// Delay of 1.05 seconds, started from the Immediate branch of delay 19; its after-delay branch
    /// disables renderer group 1.
    /// </summary>
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_13 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_13 = (float) 1.05;
    System.Boolean logic_uScriptAct_Delay_SingleFrame_13 = (bool) false;
    System.Boolean logic_uScriptAct_Delay_Immediate_13 = true;
    System.Boolean logic_uScriptAct_Delay_AfterDelay_13 = true;
    System.Boolean logic_uScriptAct_Delay_Stopped_13 = true;
    /// <summary>
    /// While true, Update keeps calling Relay_DrivenDelay_13; the In and Stop relays set it, and
    /// the node's DrivenDelay result replaces it.
    /// </summary>
    System.Boolean logic_uScriptAct_Delay_DrivenDelay_13 = false;
    /// <summary>
    /// Delay of 3 seconds, started from the Immediate branch of delay 13; its after-delay branch
    /// finishes the entity state and hides it.
    /// </summary>
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_14 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_14 = (float) 3;
    System.Boolean logic_uScriptAct_Delay_SingleFrame_14 = (bool) false;
    System.Boolean logic_uScriptAct_Delay_Immediate_14 = true;
    System.Boolean logic_uScriptAct_Delay_AfterDelay_14 = true;
    System.Boolean logic_uScriptAct_Delay_Stopped_14 = true;
    System.Boolean logic_uScriptAct_Delay_DrivenDelay_14 = false;
    /// <summary>
    /// Only the Set_Refresh methods read these cached group arrays; the relays copy straight from
    /// the components through the Get_Refresh helpers instead.
    /// </summary>
    UnityEngine.GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_9 = new UnityEngine.GameObject[]{};
    UnityEngine.GameObject[] property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12 = new UnityEngine.GameObject[]{};

    /// <summary>
    /// Its uScriptEnable event starts the whole sequence, while its disable and destroy events lead
    /// to relays with empty bodies.
    /// </summary>
    uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_15 = new uScript_GraphEvents( );

    /// <summary>
    /// Runs the action named "Action7" on owner_Connection_10 once delay 19 reports its after-delay
    /// branch.
    /// </summary>
    Action1TrueState logic_Action1TrueState_Action1TrueState_16 = new Action1TrueState( );
    System.String logic_Action1TrueState_ActionName_16 = @"Action7";
    UnityEngine.GameObject[] logic_Action1TrueState_Target_16 = new UnityEngine.GameObject[]{};

    /// <summary>
    /// Sets the "End" trigger on the single FXAnimator object after the renderer group is disabled.
    /// </summary>
    uScriptAct_AnimatorSetParameterTrigger logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_18 = new uScriptAct_AnimatorSetParameterTrigger( );
    UnityEngine.GameObject[] logic_uScriptAct_AnimatorSetParameterTrigger_Target_18 = new UnityEngine.GameObject[]{};
    System.String logic_uScriptAct_AnimatorSetParameterTrigger_Name_18 = @"End";
    System.Boolean logic_uScriptAct_AnimatorSetParameterTrigger_Out_18 = true;

    /// <summary>
    /// First delay, 0.35 seconds, started when the graph is enabled; it feeds both delay 13 and
    /// Action7.
    /// </summary>
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_19 = new uScriptAct_Delay( );
    System.Single logic_uScriptAct_Delay_Duration_19 = (float) 0.35;
    System.Boolean logic_uScriptAct_Delay_SingleFrame_19 = (bool) false;
    System.Boolean logic_uScriptAct_Delay_Immediate_19 = true;
    System.Boolean logic_uScriptAct_Delay_AfterDelay_19 = true;
    System.Boolean logic_uScriptAct_Delay_Stopped_19 = true;
    System.Boolean logic_uScriptAct_Delay_DrivenDelay_19 = false;
    /// <summary>
    /// Written back to the component by the HideState setter; Relay_In_4 reads the component
    /// directly through the getter instead.
    /// </summary>
    DRARITEC.EntitySystem.States.EntitiesStates property_HideState_Detox_ScriptEditor_Parameter_HideState_7 = default(DRARITEC.EntitySystem.States.EntitiesStates);
    /// <summary>
    /// Relay_In_18 stores the latest FXAnimator here, and copies it into the previous field
    /// whenever the two differ or events are not registered.
    /// </summary>
    UnityEngine.GameObject property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17 = default(UnityEngine.GameObject);
    UnityEngine.GameObject property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_previous = default(UnityEngine.GameObject);
    /// <summary>
    /// Returns the FXAnimator from the WispHelper_Component on owner_Connection_11, or null when
    /// the owner or component is missing; in that case the End trigger target slot holds null.
    /// </summary>
    private UnityEngine.GameObject property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_Get_Refresh()
    {
        WispHelper_Component Get_WispHelper_Component;
        Get_WispHelper_Component = default(WispHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_11)
        {
            Get_WispHelper_Component = (WispHelper_Component)owner_Connection_11.GetComponent<WispHelper_Component>();
        }

        if (null != (UnityEngine.Object)Get_WispHelper_Component)
        {
            return Get_WispHelper_Component.FXAnimator;
        }

        return null;
    }
    /// <summary>
    /// Pushes the cached FXAnimator onto the component on owner_Connection_11, and does nothing
    /// when the owner or component is missing.
    /// </summary>
    private void property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_Set_Refresh()
    {
        WispHelper_Component Set_WispHelper_Component;
        Set_WispHelper_Component = default(WispHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_11)
        {
            Set_WispHelper_Component = (WispHelper_Component)owner_Connection_11.GetComponent<WispHelper_Component>();
        }

        if (null != (UnityEngine.Object)Set_WispHelper_Component)
        {
            Set_WispHelper_Component.FXAnimator = this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17;
        }
    }
    /// <summary>
    /// Returns a new copy of RendererGroup2 from owner_Connection_11, so callers can resize or
    /// overwrite it without touching the component's array. Returns an empty array when the owner
    /// or component is missing. RendererGroup2 itself must be non-null, since the List constructor
    /// throws ArgumentNullException on null.
    /// </summary>
    private UnityEngine.GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_9_Get_Refresh()
    {
        RendererListHelper_Component Get_RendererListHelper_Component;
        Get_RendererListHelper_Component = default(RendererListHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_11)
        {
            Get_RendererListHelper_Component = (RendererListHelper_Component)owner_Connection_11.GetComponent<RendererListHelper_Component>();
        }

        if (null != (UnityEngine.Object)Get_RendererListHelper_Component)
        {
            return new List<UnityEngine.GameObject>(Get_RendererListHelper_Component.RendererGroup2).ToArray();
        }

        return (UnityEngine.GameObject[])new UnityEngine.GameObject[]{};
    }
    /// <summary>
    /// Replaces the component's RendererGroup2 with a copy of the cached field, so later edits to
    /// the field do not reach the component.
    /// </summary>
    private void property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_9_Set_Refresh()
    {
        RendererListHelper_Component Set_RendererListHelper_Component;
        Set_RendererListHelper_Component = default(RendererListHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_11)
        {
            Set_RendererListHelper_Component = (RendererListHelper_Component)owner_Connection_11.GetComponent<RendererListHelper_Component>();
        }

        if (null != (UnityEngine.Object)Set_RendererListHelper_Component)
        {
            Set_RendererListHelper_Component.RendererGroup2 = new List<UnityEngine.GameObject>(this.property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_9).ToArray();
        }
    }
    /// <summary>
    /// Same as the RendererGroup2 getter, but it reads RendererGroup4 from owner_Connection_10: a
    /// fresh copy, or an empty array when the owner or component is missing.
    /// </summary>
    private UnityEngine.GameObject[] property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12_Get_Refresh()
    {
        RendererListHelper_Component Get_RendererListHelper_Component;
        Get_RendererListHelper_Component = default(RendererListHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_10)
        {
            Get_RendererListHelper_Component = (RendererListHelper_Component)owner_Connection_10.GetComponent<RendererListHelper_Component>();
        }

        if (null != (UnityEngine.Object)Get_RendererListHelper_Component)
        {
            return new List<UnityEngine.GameObject>(Get_RendererListHelper_Component.RendererGroup4).ToArray();
        }

        return (UnityEngine.GameObject[])new UnityEngine.GameObject[]{};
    }
    /// <summary>
    /// Replaces the component's RendererGroup4 with a copy of the cached field on
    /// owner_Connection_10.
    /// </summary>
    private void property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12_Set_Refresh()
    {
        RendererListHelper_Component Set_RendererListHelper_Component;
        Set_RendererListHelper_Component = default(RendererListHelper_Component);
        if (null != (UnityEngine.Object)this.owner_Connection_10)
        {
            Set_RendererListHelper_Component = (RendererListHelper_Component)owner_Connection_10.GetComponent<RendererListHelper_Component>();
        }

        if (null != (UnityEngine.Object)Set_RendererListHelper_Component)
        {
            Set_RendererListHelper_Component.RendererGroup4 = new List<UnityEngine.GameObject>(this.property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12).ToArray();
        }
    }
    #pragma warning disable 219
    /// <summary>
    /// Called from Start. While events are not registered, it rebinds each owner to the parent even
    /// if one is already set. Once they are registered, it only fills owners that are null. Each
    /// time owner_Connection_10 is rebound, it also subscribes to that object's state-start event.
    /// </summary>
    private void SyncUnityHooks()
    {
        SyncEventListeners();
        if (null == (UnityEngine.Object)owner_Connection_6 || !m_RegisteredForEvents)
        {
            owner_Connection_6 = this.parentGameObject;
        }

        if (null == (UnityEngine.Object)owner_Connection_10 || !m_RegisteredForEvents)
        {
            owner_Connection_10 = this.parentGameObject;
            if (null != (UnityEngine.Object)owner_Connection_10)
            {
                uScript_EntityStateStart Instance;
                Instance = owner_Connection_10.GetComponent<uScript_EntityStateStart>();
                if (null == (UnityEngine.Object)Instance)
                {
                    // Adds the component when it is absent, so the owner has an OnStateStart event
                    // to subscribe to.
                    Instance = (uScript_EntityStateStart)owner_Connection_10.AddComponent<uScript_EntityStateStart>();
                }

                if (null != (UnityEngine.Object)Instance)
                {
                    Instance.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_0);
                }
            }
        }

        if (null == (UnityEngine.Object)owner_Connection_11 || !m_RegisteredForEvents)
        {
            owner_Connection_11 = this.parentGameObject;
        }
    }
    #pragma warning restore 219
    /// <summary>
    /// Called from OnEnable; it subscribes only while not yet registered. Unlike SyncUnityHooks it
    /// never rebinds owners, so it acts on whatever owner_Connection_10 holds from SetParent or an
    /// earlier sync.
    /// </summary>
    void RegisterForUnityHooks()
    {
        SyncEventListeners();
        if (false == m_RegisteredForEvents)
        {
            if (null != (UnityEngine.Object)owner_Connection_10)
            {
                uScript_EntityStateStart Instance;
                Instance = owner_Connection_10.GetComponent<uScript_EntityStateStart>();
                if (null == (UnityEngine.Object)Instance)
                {
                    Instance = (uScript_EntityStateStart)owner_Connection_10.AddComponent<uScript_EntityStateStart>();
                }

                if (null != (UnityEngine.Object)Instance)
                {
                    Instance.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_0);
                }
            }
        }
    }
    /// <summary>
    /// Empty body, so its calls from the hook methods and from Update have no effect.
    /// </summary>
    void SyncEventListeners()
    {
    }
    /// <summary>
    /// Removing with a newly built delegate works because C# delegates compare equal when their
    /// target and method match. If owner_Connection_10 is null or lacks the component, nothing is
    /// removed.
    /// </summary>
    void UnregisterEventListeners()
    {
        if (null != (UnityEngine.Object)owner_Connection_10)
        {
            uScript_EntityStateStart Instance;
            Instance = owner_Connection_10.GetComponent<uScript_EntityStateStart>();
            if (null != (UnityEngine.Object)Instance)
            {
                Instance.OnStateStart -= new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_0);
            }
        }
    }
    /// <summary>
    /// Until this runs, the owners are null, and the Get_Refresh helpers then return empty arrays,
    /// null or None. Each node gets the same parent, and all three owners point at it.
    /// </summary>
    public override void SetParent(UnityEngine.GameObject g)
    {
      parentGameObject = g;
      logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1.SetParent(g);
      logic_uScriptAct_Particles_uScriptAct_Particles_2.SetParent(g);
      logic_RendererDisable_RendererDisable_3.SetParent(g);
      logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_4.SetParent(g);
      logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_5.SetParent(g);
      logic_uScriptAct_Particles_uScriptAct_Particles_8.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_13.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_14.SetParent(g);
      logic_uScript_GraphEvents_uScript_GraphEvents_15.SetParent(g);
      logic_Action1TrueState_Action1TrueState_16.SetParent(g);
      logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_18.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_19.SetParent(g);
 
      owner_Connection_6 = parentGameObject;
      owner_Connection_10 = parentGameObject;
      owner_Connection_11 = parentGameObject;
    }
    /// <summary>
    /// Passes Awake to the two nodes that have lifecycle methods and subscribes five relays to node
    /// events; OnDestroy removes the same five.
    /// </summary>
    public void Awake()
    {
        this.logic_RendererDisable_RendererDisable_3.Awake();
        this.logic_Action1TrueState_Action1TrueState_16.Awake();
        logic_RendererDisable_RendererDisable_3.Out += new RendererDisable.uScriptEventHandler(RendererDisable_Out_3);
        logic_uScript_GraphEvents_uScript_GraphEvents_15.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_15);
        logic_uScript_GraphEvents_uScript_GraphEvents_15.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_15);
        logic_uScript_GraphEvents_uScript_GraphEvents_15.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_15);
        logic_Action1TrueState_Action1TrueState_16.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_16);
    }
    /// <summary>
    /// Runs SyncUnityHooks before setting the flag, so that call still sees the unregistered state
    /// and rebinds owners to the parent.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
        this.logic_RendererDisable_RendererDisable_3.Start();
        this.logic_Action1TrueState_Action1TrueState_16.Start();
    }
    /// <summary>
    /// Subscribes before setting the flag, then passes OnEnable to the nodes; the graph events
    /// node's uScriptEnable event, wired in Awake, is what starts the sequence.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        this.logic_RendererDisable_RendererDisable_3.OnEnable();
        this.logic_uScript_GraphEvents_uScript_GraphEvents_15.OnEnable();
        this.logic_Action1TrueState_Action1TrueState_16.OnEnable();
    }
    /// <summary>
    /// Unsubscribes and clears the flag, so the next OnEnable or Start subscribes again and rebinds
    /// the owners.
    /// </summary>
    public void OnDisable()
    {
        this.logic_RendererDisable_RendererDisable_3.OnDisable();
        this.logic_uScript_GraphEvents_uScript_GraphEvents_15.OnDisable();
        this.logic_Action1TrueState_Action1TrueState_16.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    /// <summary>
    /// Each delay is polled only while its flag is true. For example, once Relay_In_19 sets flag
    /// 19, Relay_DrivenDelay_19 runs every frame until the node's DrivenDelay returns false.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        this.logic_RendererDisable_RendererDisable_3.Update();
        this.logic_Action1TrueState_Action1TrueState_16.Update();
            if ( logic_uScriptAct_Delay_DrivenDelay_13 ){ Relay_DrivenDelay_13(); }
            if ( logic_uScriptAct_Delay_DrivenDelay_14 ){ Relay_DrivenDelay_14(); }
            if ( logic_uScriptAct_Delay_DrivenDelay_19 ){ Relay_DrivenDelay_19(); }
    }
    /// <summary>
    /// Undoes the five subscriptions made in Awake after passing OnDestroy to the nodes.
    /// </summary>
    public void OnDestroy()
    {
        logic_RendererDisable_RendererDisable_3.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_15.OnDestroy();
        logic_Action1TrueState_Action1TrueState_16.OnDestroy();
        logic_RendererDisable_RendererDisable_3.Out -= new RendererDisable.uScriptEventHandler(RendererDisable_Out_3);
        logic_uScript_GraphEvents_uScript_GraphEvents_15.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_15);
        logic_uScript_GraphEvents_uScript_GraphEvents_15.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_15);
        logic_uScript_GraphEvents_uScript_GraphEvents_15.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_15);
        logic_Action1TrueState_Action1TrueState_16.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_16);
    }
    /// <summary>
    /// Each event handler below ignores its sender and arguments and only calls the matching relay.
    /// </summary>
    void Instance_OnStateStart_0(System.Object o, EntityEventArgs e)
    {
        Relay_OnStateStart_0();
    }

    void RendererDisable_Out_3(System.Object o, RendererDisable.LogicEventArgs e)
    {
        Relay_Out_3();
    }

    void uScript_GraphEvents_uScriptEnable_15(System.Object o, System.EventArgs e)
    {
        Relay_uScriptEnable_15();
    }

    void uScript_GraphEvents_uScriptDisable_15(System.Object o, System.EventArgs e)
    {
        Relay_uScriptDisable_15();
    }

    void uScript_GraphEvents_uScriptDestroy_15(System.Object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_15();
    }

    void Action1TrueState_Out_16(System.Object o, Action1TrueState.LogicEventArgs e)
    {
        Relay_Out_16();
    }

    /// <summary>
    /// Empty body, so state-start events from owner_Connection_10 lead to no further node.
    /// </summary>
    void Relay_OnStateStart_0()
    {
    }

    /// <summary>
    /// Rebuilds Target_1 to match RendererGroup4 exactly before the trigger. For example, if
    /// Target_1 holds 5 objects and the group holds 3, it is resized to 3 and all 3 are copied, so
    /// no stale entries stay; an empty group leaves it empty. Only when the trigger node reports
    /// Out does emission start.
    /// </summary>
    void Relay_In_1()
    {
        {
            {
                System.Int32 counter = 0; //Used to track element index position.
                UnityEngine.GameObject[] arrayLocal = this.property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12_Get_Refresh();
                if (this.logic_uScriptAct_AnimatorSetParameterTrigger_Target_1.Length != counter + arrayLocal.Length) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_uScriptAct_AnimatorSetParameterTrigger_Target_1, counter + arrayLocal.Length); } //Ensure array can hold the data.
                System.Array.Copy(arrayLocal, 0, this.logic_uScriptAct_AnimatorSetParameterTrigger_Target_1, counter, arrayLocal.Length); //Add the new array to the end of the array.
                counter = counter + arrayLocal.Length; //Increment the index position.
            }
        }

        logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1.In(logic_uScriptAct_AnimatorSetParameterTrigger_Target_1, logic_uScriptAct_AnimatorSetParameterTrigger_Name_1);
        if ( true == logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1.Out )
        {
            Relay_StartEmitting_2();
        }
    }

    /// <summary>
    /// Rebuilds Target_2 from RendererGroup4 the same way, starts emission on those objects, and on
    /// Out stops emission on the RendererGroup2 objects.
    /// </summary>
    void Relay_StartEmitting_2()
    {
        {
            {
                System.Int32 counter = 0; //Used to track element index position.
                UnityEngine.GameObject[] arrayLocal = this.property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12_Get_Refresh();
                if (this.logic_uScriptAct_Particles_Target_2.Length != counter + arrayLocal.Length) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_uScriptAct_Particles_Target_2, counter + arrayLocal.Length); } //Ensure array can hold the data.
                System.Array.Copy(arrayLocal, 0, this.logic_uScriptAct_Particles_Target_2, counter, arrayLocal.Length); //Add the new array to the end of the array.
                counter = counter + arrayLocal.Length; //Increment the index position.
            }
        }

        logic_uScriptAct_Particles_uScriptAct_Particles_2.StartEmitting(logic_uScriptAct_Particles_Target_2, logic_uScriptAct_Particles_ClearParticles_2);
        if ( true == logic_uScriptAct_Particles_uScriptAct_Particles_2.Out )
        {
            Relay_StopEmitting_8();
        }
    }

    /// <summary>
    /// Same target rebuild as StartEmitting_2, but it stops RendererGroup4 emission, then also
    /// stops RendererGroup2 on Out.
    /// </summary>
    void Relay_StopEmitting_2()
    {
        {
            {
                System.Int32 counter = 0; //Used to track element index position.
                UnityEngine.GameObject[] arrayLocal = this.property_RendererGroup4_Detox_ScriptEditor_Parameter_RendererGroup4_12_Get_Refresh();
                if (this.logic_uScriptAct_Particles_Target_2.Length != counter + arrayLocal.Length) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_uScriptAct_Particles_Target_2, counter + arrayLocal.Length); } //Ensure array can hold the data.
                System.Array.Copy(arrayLocal, 0, this.logic_uScriptAct_Particles_Target_2, counter, arrayLocal.Length); //Add the new array to the end of the array.
                counter = counter + arrayLocal.Length; //Increment the index position.
            }
        }

        logic_uScriptAct_Particles_uScriptAct_Particles_2.StopEmitting(logic_uScriptAct_Particles_Target_2, logic_uScriptAct_Particles_ClearParticles_2);
        if ( true == logic_uScriptAct_Particles_uScriptAct_Particles_2.Out )
        {
            Relay_StopEmitting_8();
        }
    }

    /// <summary>
    /// Reached only through the RendererDisable node's Out event, and leads on to the End trigger.
    /// </summary>
    void Relay_Out_3()
    {
        Relay_In_18();
    }

    /// <summary>
    /// The sequence goes on through the node's Out event, not from this method's return.
    /// </summary>
    void Relay_In_3()
    {
        logic_RendererDisable_RendererDisable_3.In(logic_RendererDisable_UseGroup_3);
    }

    /// <summary>
    /// Targets owner_Connection_6 and reads HideState live from its component, so the entity
    /// switches immediately to whatever state is set there when this runs.
    /// </summary>
    void Relay_In_4()
    {
        logic_uScriptAct_EntityStateChange_target_4 = owner_Connection_6;
        logic_uScriptAct_EntityStateChange_state_4 = property_HideState_Detox_ScriptEditor_Parameter_HideState_7_Get_Refresh();
        logic_uScriptAct_EntityStateChange_uScriptAct_EntityStateChange_4.In(logic_uScriptAct_EntityStateChange_target_4, logic_uScriptAct_EntityStateChange_state_4, logic_uScriptAct_EntityStateChange_isImmediate_4);
    }

    /// <summary>
    /// Finishing the current state comes first, and the change to HideState happens only if the
    /// finish node reports Out.
    /// </summary>
    void Relay_In_5()
    {
        logic_uScriptAct_EntityStateFinished_gameObject_5 = owner_Connection_6;
        logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_5.In(logic_uScriptAct_EntityStateFinished_gameObject_5);
        if ( true == logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_5.Out )
        {
            Relay_In_4();
        }
    }

    /// <summary>
    /// Rebuilds Target_8 to match RendererGroup2 exactly, then starts emission on those objects.
    /// </summary>
    void Relay_StartEmitting_8()
    {
        {
            {
                System.Int32 counter = 0; //Used to track element index position.
                UnityEngine.GameObject[] arrayLocal = this.property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_9_Get_Refresh();
                if (this.logic_uScriptAct_Particles_Target_8.Length != counter + arrayLocal.Length) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_uScriptAct_Particles_Target_8, counter + arrayLocal.Length); } //Ensure array can hold the data.
                System.Array.Copy(arrayLocal, 0, this.logic_uScriptAct_Particles_Target_8, counter, arrayLocal.Length); //Add the new array to the end of the array.
                counter = counter + arrayLocal.Length; //Increment the index position.
            }
        }

        logic_uScriptAct_Particles_uScriptAct_Particles_8.StartEmitting(logic_uScriptAct_Particles_Target_8, logic_uScriptAct_Particles_ClearParticles_8);
    }

    /// <summary>
    /// Rebuilds Target_8 from RendererGroup2, then stops their emission without clearing the
    /// particles already alive.
    /// </summary>
    void Relay_StopEmitting_8()
    {
        {
            {
                System.Int32 counter = 0; //Used to track element index position.
                UnityEngine.GameObject[] arrayLocal = this.property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_9_Get_Refresh();
                if (this.logic_uScriptAct_Particles_Target_8.Length != counter + arrayLocal.Length) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_uScriptAct_Particles_Target_8, counter + arrayLocal.Length); } //Ensure array can hold the data.
                System.Array.Copy(arrayLocal, 0, this.logic_uScriptAct_Particles_Target_8, counter, arrayLocal.Length); //Add the new array to the end of the array.
                counter = counter + arrayLocal.Length; //Increment the index position.
            }
        }

        logic_uScriptAct_Particles_uScriptAct_Particles_8.StopEmitting(logic_uScriptAct_Particles_Target_8, logic_uScriptAct_Particles_ClearParticles_8);
    }

    /// <summary>
    /// Sets the flag so Update polls this delay, then follows each output the node reports:
    /// Immediate starts the 3-second delay, and AfterDelay disables renderer group 1.
    /// </summary>
    void Relay_In_13()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_13.In(logic_uScriptAct_Delay_Duration_13, logic_uScriptAct_Delay_SingleFrame_13);
        logic_uScriptAct_Delay_DrivenDelay_13 = true;
        bool isImmediate = logic_uScriptAct_Delay_uScriptAct_Delay_13.Immediate;
        bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_13.AfterDelay;
        if ( isImmediate ){ Relay_In_14(); }
        if ( afterFinished ){ Relay_In_3(); }
    }

    /// <summary>
    /// Calls Stop on the node instead of In, but sets the same polling flag and follows the same
    /// two branches.
    /// </summary>
    void Relay_Stop_13()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_13.Stop(logic_uScriptAct_Delay_Duration_13, logic_uScriptAct_Delay_SingleFrame_13);
        logic_uScriptAct_Delay_DrivenDelay_13 = true;
        bool isImmediate = logic_uScriptAct_Delay_uScriptAct_Delay_13.Immediate;
        bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_13.AfterDelay;
        if ( isImmediate ){ Relay_In_14(); }
        if ( afterFinished ){ Relay_In_3(); }
    }

    /// <summary>
    /// The flag takes the DrivenDelay return value. When it is false, neither branch is followed,
    /// and Update stops polling until the next In or Stop.
    /// </summary>
    void Relay_DrivenDelay_13()
    {
        logic_uScriptAct_Delay_DrivenDelay_13 = logic_uScriptAct_Delay_uScriptAct_Delay_13.DrivenDelay();
        if ( logic_uScriptAct_Delay_DrivenDelay_13)
        {
            bool isImmediate = logic_uScriptAct_Delay_uScriptAct_Delay_13.Immediate;
            bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_13.AfterDelay;
            if ( isImmediate ){ Relay_In_14(); }
            if ( afterFinished ){ Relay_In_3(); }
        }
    }

    /// <summary>
    /// Only the AfterDelay branch is wired here, and it leads to finishing and hiding the entity
    /// state.
    /// </summary>
    void Relay_In_14()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_14.In(logic_uScriptAct_Delay_Duration_14, logic_uScriptAct_Delay_SingleFrame_14);
        logic_uScriptAct_Delay_DrivenDelay_14 = true;
        bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_14.AfterDelay;
        if ( afterFinished ){ Relay_In_5(); }
    }

    void Relay_Stop_14()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_14.Stop(logic_uScriptAct_Delay_Duration_14, logic_uScriptAct_Delay_SingleFrame_14);
        logic_uScriptAct_Delay_DrivenDelay_14 = true;
        bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_14.AfterDelay;
        if ( afterFinished ){ Relay_In_5(); }
    }

    /// <summary>
    /// Polled by Update; once DrivenDelay returns false, neither the branch nor further polling
    /// happens.
    /// </summary>
    void Relay_DrivenDelay_14()
    {
        logic_uScriptAct_Delay_DrivenDelay_14 = logic_uScriptAct_Delay_uScriptAct_Delay_14.DrivenDelay();
        if ( logic_uScriptAct_Delay_DrivenDelay_14)
        {
            bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_14.AfterDelay;
            if ( afterFinished ){ Relay_In_5(); }
        }
    }

    /// <summary>
    /// Starts delay 19 before the Start trigger and particles, so the delay chain is already under
    /// way when Relay_In_1 runs in the same call.
    /// </summary>
    void Relay_uScriptEnable_15()
    {
        Relay_In_19();
        Relay_In_1();
    }

    /// <summary>
    /// Empty, so a graph disable event triggers no node.
    /// </summary>
    void Relay_uScriptDisable_15()
    {
    }

    void Relay_uScriptDestroy_15()
    {
    }

    void Relay_Out_16()
    {
    }

    /// <summary>
    /// Writes owner_Connection_10 into slot 0, and resizes the array to one element only while it
    /// is empty, so later calls reuse that slot. Then it runs Action7 on it.
    /// </summary>
    void Relay_In_16()
    {
        {
            System.Int32 counter = 0; //Used to track element index position.
            if (this.logic_Action1TrueState_Target_16.Length <= counter) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_Action1TrueState_Target_16, counter + 1); } //Ensure array can hold the data.
            this.logic_Action1TrueState_Target_16[counter] = owner_Connection_10; //Set array element.
            counter++; //Increment the index position.
        }

        logic_Action1TrueState_Action1TrueState_16.In(logic_Action1TrueState_ActionName_16, logic_Action1TrueState_Target_16);
    }

    /// <summary>
    /// Sets the End trigger on a one-element target array that holds the current FXAnimator.
    /// </summary>
    void Relay_In_18()
    {
        System.Int32 counter; //Used to track element index position.
        counter = 0;
        // Refreshes the cached FXAnimator and, when it changed or events are not registered,
        // records it as previous.
        this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17 = this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_Get_Refresh();
        if (this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_previous != this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17 || !m_RegisteredForEvents)
        {
            this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_previous = this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17;
        }

        // The target slot gets a second fresh read of FXAnimator rather than the cached field,
        // though both come from the same component on owner_Connection_11.
        if (this.logic_uScriptAct_AnimatorSetParameterTrigger_Target_18.Length <= counter) { System.Array.Resize<UnityEngine.GameObject>(ref this.logic_uScriptAct_AnimatorSetParameterTrigger_Target_18, counter + 1); } //Ensure array can hold the data.
        this.logic_uScriptAct_AnimatorSetParameterTrigger_Target_18[counter] = this.property_FXAnimator_Detox_ScriptEditor_Parameter_FXAnimator_17_Get_Refresh(); //Set array element.
        counter++; //Increment the index position.
        logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_18.In(logic_uScriptAct_AnimatorSetParameterTrigger_Target_18, logic_uScriptAct_AnimatorSetParameterTrigger_Name_18);
    }

    /// <summary>
    /// Starts the 0.35-second delay, sets its polling flag, and follows its outputs. If Immediate
    /// is reported on this call, delays 13 and 14 also start now, so Action7 follows at 0.35 s,
    /// renderer group 1 is disabled at 1.05 s and the entity is hidden at 3 s.
    /// </summary>
    void Relay_In_19()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_19.In(logic_uScriptAct_Delay_Duration_19, logic_uScriptAct_Delay_SingleFrame_19);
        logic_uScriptAct_Delay_DrivenDelay_19 = true;
        bool isImmediate = logic_uScriptAct_Delay_uScriptAct_Delay_19.Immediate;
        bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_19.AfterDelay;
        if ( isImmediate ){ Relay_In_13(); }
        if ( afterFinished ){ Relay_In_16(); }
    }

    /// <summary>
    /// Calls Stop on the node but sets the polling flag and follows the same two branches as
    /// Relay_In_19.
    /// </summary>
    void Relay_Stop_19()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_19.Stop(logic_uScriptAct_Delay_Duration_19, logic_uScriptAct_Delay_SingleFrame_19);
        logic_uScriptAct_Delay_DrivenDelay_19 = true;
        bool isImmediate = logic_uScriptAct_Delay_uScriptAct_Delay_19.Immediate;
        bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_19.AfterDelay;
        if ( isImmediate ){ Relay_In_13(); }
        if ( afterFinished ){ Relay_In_16(); }
    }

    /// <summary>
    /// Update calls this while flag 19 is true; the node's DrivenDelay result decides whether the
    /// branches run and whether polling continues.
    /// </summary>
    void Relay_DrivenDelay_19()
    {
        logic_uScriptAct_Delay_DrivenDelay_19 = logic_uScriptAct_Delay_uScriptAct_Delay_19.DrivenDelay();
        if ( logic_uScriptAct_Delay_DrivenDelay_19)
        {
            bool isImmediate = logic_uScriptAct_Delay_uScriptAct_Delay_19.Immediate;
            bool afterFinished = logic_uScriptAct_Delay_uScriptAct_Delay_19.AfterDelay;
            if ( isImmediate ){ Relay_In_13(); }
            if ( afterFinished ){ Relay_In_16(); }
        }
    }
}
