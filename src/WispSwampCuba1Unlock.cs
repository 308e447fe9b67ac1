/*
 * Drives an unlock sequence for the GameObject it is parented to by turning uScript graph events
 * and animator state events into a chain of action nodes. When the graph is enabled, it sets the
 * Animator bool "Locked" on the owner to false and starts particle emission on the objects listed
 * in RendererGroup2 of the owner's RendererListHelper_Component. When an animator state is exited,
 * that state's behaviour id is compared with "Unlocked". On a match it starts emission on
 * RendererGroup1 and then reports the owner's entity state as finished. SetParent must run before
 * OnEnable, because the animator subscriptions and every relay read owner_Connection_7.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using UnityEngine;

[FriendlyName("Untitled","")]
[NodePath("Graphs")]
[Serializable()]
public class WispSwampCuba1Unlock : uScriptLogic
{
    /// <summary>
    /// Set only by SetParent; SyncUnityHooks copies it into owner_Connection_7 when no owner is
    /// known or events are not registered.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Set to true by OnEnable and Start and cleared by OnDisable; the register methods check it so
    /// the animator handlers are not added a second time.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    /// <summary>
    /// Behaviour id from the most recent animator enter or exit event; Relay_In_4 compares it with
    /// local_6_System_String.
    /// </summary>
    private System.String local_5_System_String = string.Empty;
    /// <summary>
    /// Behaviour id treated as the unlocked state; exiting a state with this id triggers the
    /// RendererGroup1 emission.
    /// </summary>
    private System.String local_6_System_String = (System.String) @"Unlocked";
    /// <summary>
    /// The GameObject whose animator events, Animator parameter, renderer lists and entity state
    /// this graph works on; set by SetParent and refreshed in SyncUnityHooks.
    /// </summary>
    private GameObject owner_Connection_7 = null;
    /// <summary>
    /// Awake subscribes three handlers to this node, but only its uScriptEnable event leads to any
    /// action in this graph.
    /// </summary>
    private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents();
    private GameObject logic_uScriptAct_EntityStateFinished_gameObject_2 = null;
    private uScriptAct_EntityStateFinished logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_2 = new uScriptAct_EntityStateFinished( );
    private System.Boolean logic_uScriptAct_EntityStateFinished_Out_2 = true;
    /// <summary>
    /// Passed as the clear flag to both StartEmitting and StopEmitting of node 3.
    /// </summary>
    private System.Boolean logic_uScriptAct_Particles_ClearParticles_3 = (System.Boolean) true;
    /// <summary>
    /// Reused target buffer, resized to the length of RendererGroup1 each time node 3 runs.
    /// </summary>
    private GameObject[] logic_uScriptAct_Particles_Target_3 = new GameObject[] {};
    private uScriptAct_Particles logic_uScriptAct_Particles_uScriptAct_Particles_3 = new uScriptAct_Particles( );
    private System.Boolean logic_uScriptAct_Particles_Out_3 = true;
    /// <summary>
    /// Both comparison inputs are overwritten right before each comparison.
    /// </summary>
    private System.String logic_uScriptCon_CompareString_A_4 = string.Empty;
    private System.String logic_uScriptCon_CompareString_B_4 = string.Empty;
    private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_4 = new uScriptCon_CompareString( );
    private System.Boolean logic_uScriptCon_CompareString_Same_4 = true;
    private System.Boolean logic_uScriptCon_CompareString_Different_4 = true;
    /// <summary>
    /// Value written to the bool parameter named below when the graph is enabled; because it is
    /// false, enabling clears Locked.
    /// </summary>
    private System.Boolean logic_uScriptAct_AnimatorSetParameterBool_Value_9 = (System.Boolean) false;
    /// <summary>
    /// Holds the owner at index 0 for the Animator parameter node.
    /// </summary>
    private GameObject[] logic_uScriptAct_AnimatorSetParameterBool_Target_9 = new GameObject[] {};
    private System.String logic_uScriptAct_AnimatorSetParameterBool_Name_9 = (System.String) @"Locked";
    private uScriptAct_AnimatorSetParameterBool logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_9 = new uScriptAct_AnimatorSetParameterBool( );
    private System.Boolean logic_uScriptAct_AnimatorSetParameterBool_Out_9 = true;
    /// <summary>
    /// Last BehaviourId delivered by either animator event; the relays copy it into
    /// local_5_System_String before it is used.
    /// </summary>
    private System.String event_UnityEngine_GameObject_BehaviourId_1 = string.Empty;
    private System.Boolean logic_uScriptAct_Particles_ClearParticles_22 = (System.Boolean) true;
    /// <summary>
    /// Reused target buffer for node 22, resized to the length of RendererGroup2 on each run.
    /// </summary>
    private GameObject[] logic_uScriptAct_Particles_Target_22 = new GameObject[] {};
    private uScriptAct_Particles logic_uScriptAct_Particles_uScriptAct_Particles_22 = new uScriptAct_Particles( );
    private System.Boolean logic_uScriptAct_Particles_Out_22 = true;
    /// <summary>
    /// Cached copy of RendererGroup1 that is read only by the Set_Refresh method; the Get_Refresh
    /// method reads the component directly.
    /// </summary>
    private GameObject[] property_RendererGroup1_Detox_ScriptEditor_Parameter_RendererGroup1_8 = new GameObject[] {};
    
    /// <summary>
    /// Reads RendererGroup1 from the owner's RendererListHelper_Component on every call and returns
    /// a fresh array, so callers can resize or overwrite it without touching the component's list.
    /// With no owner or no component it returns an empty array, so the emission step gets no
    /// targets.
    /// </summary>
    GameObject[] property_RendererGroup1_Detox_ScriptEditor_Parameter_RendererGroup1_8_Get_Refresh()
    {
        RendererListHelper_Component ric = null;
        if (null != owner_Connection_7) ric = owner_Connection_7.GetComponent<RendererListHelper_Component>();
        if (null != ric)
        {
            return ( new List<GameObject>(ric.RendererGroup1).ToArray() );
        }
        return new GameObject[0];
    }
    
    /// <summary>
    /// Writes a copy of the cached field into the component; when there is no owner or no component
    /// it does nothing.
    /// </summary>
    void property_RendererGroup1_Detox_ScriptEditor_Parameter_RendererGroup1_8_Set_Refresh()
    {
        RendererListHelper_Component ric = null;
        if (null != owner_Connection_7) ric = owner_Connection_7.GetComponent<RendererListHelper_Component>();
        if (null != ric)
        {
            ric.RendererGroup1 = ( new List<GameObject>(property_RendererGroup1_Detox_ScriptEditor_Parameter_RendererGroup1_8).ToArray() );
        }
    }
    
    /// <summary>
    /// Cached copy of RendererGroup2, used the same way as the RendererGroup1 field above.
    /// </summary>
    private GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_24 = new GameObject[] {};
    
    /// <summary>
    /// Same as the RendererGroup1 getter: a fresh copy of RendererGroup2, or an empty array when
    /// there is no owner or no component.
    /// </summary>
    GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_24_Get_Refresh()
    {
        RendererListHelper_Component ric = null;
        if (null != owner_Connection_7) ric = owner_Connection_7.GetComponent<RendererListHelper_Component>();
        if (null != ric)
        {
            return ( new List<GameObject>(ric.RendererGroup2).ToArray() );
        }
        return new GameObject[0];
    }
    
    /// <summary>
    /// Copies the cached RendererGroup2 field into the component when one is found.
    /// </summary>
    void property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_24_Set_Refresh()
    {
        RendererListHelper_Component ric = null;
        if (null != owner_Connection_7) ric = owner_Connection_7.GetComponent<RendererListHelper_Component>();
        if (null != ric)
        {
            ric.RendererGroup2 = ( new List<GameObject>(property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_24).ToArray() );
        }
    }
    
    
    //Detox: SyncUnityHooks 
    /// <summary>
    /// This snippet contains all synchronization control between uScript and Unity. 
    /// </summary>
    /// <remarks>
    /// These actions include checking the owner property to see if it has been updated, registering for uScript events and Unity Messages, 
    /// and otherwise synchronizing.
    /// </remarks>
    void SyncUnityHooks()
    {
        SyncEventListeners();
        // Runs from Start. It subscribes only when no owner is known yet or OnEnable did not
        // register, so in the normal Awake, OnEnable, Start sequence this block is skipped and no
        // handler is added twice.
        if (null == owner_Connection_7 || m_RegisteredForEvents == false) //Detox_ScriptEditor_Device_If_8
        {
            owner_Connection_7 = parentGameObject;
            if ( null != owner_Connection_7 )
            {
                uScript_AnimatorStateBehaviour logic = owner_Connection_7.GetComponent<uScript_AnimatorStateBehaviour>();
                // Adds the relay component when the owner lacks one, so the owner has a source for
                // the animator events.
                if ( null == logic ) logic = owner_Connection_7.AddComponent<uScript_AnimatorStateBehaviour>();
                if ( null != logic )
                {
                    // Enter and exit share one BehaviourId field; only the exit path acts on it.
                    logic.OnAnimatorStateEnter += new uScript_AnimatorStateBehaviour.uScriptEventHandler(Instance_OnAnimatorStateEnter_1);
                    logic.OnAnimatorStateExit += new uScript_AnimatorStateBehaviour.uScriptEventHandler(Instance_OnAnimatorStateExit_1);
                }
                
            }
        } //Detox_ScriptEditor_Device_EndIf_8
    }
    
    //Detox: RegisterForUnityHooks 
    /// <summary>
    /// This snippet registers this object with the animator state events of its owner.
    /// </summary>
    void RegisterForUnityHooks()
    {
        SyncEventListeners();
        // Skips when already registered, so enabling again without an OnDisable in between adds no
        // duplicate handlers.
        if (m_RegisteredForEvents == false) //Detox_ScriptEditor_Device_If_14
        {
            // With no owner nothing is subscribed, yet OnEnable still marks the graph as
            // registered afterwards.
            if (null != owner_Connection_7)
            {
                uScript_AnimatorStateBehaviour logic = owner_Connection_7.GetComponent<uScript_AnimatorStateBehaviour>();
                if ( null == logic ) logic = owner_Connection_7.AddComponent<uScript_AnimatorStateBehaviour>();
                if ( null != logic )
                {
                    logic.OnAnimatorStateEnter += new uScript_AnimatorStateBehaviour.uScriptEventHandler(Instance_OnAnimatorStateEnter_1);
                    logic.OnAnimatorStateExit += new uScript_AnimatorStateBehaviour.uScriptEventHandler(Instance_OnAnimatorStateExit_1);
                }
                
            }
        } //Detox_ScriptEditor_Device_EndIf_14
    }
    
    private void SyncEventListeners()
    {
    }
    
    private void UnregisterEventListeners()
    {
        if (null != owner_Connection_7)
        {
            uScript_AnimatorStateBehaviour logic = owner_Connection_7.GetComponent<uScript_AnimatorStateBehaviour>();
            if ( null != logic )
            {
                // Removing with new delegate instances works because delegate equality compares
                // target and method, so these match the handlers added by the register methods.
                logic.OnAnimatorStateEnter -= new uScript_AnimatorStateBehaviour.uScriptEventHandler(Instance_OnAnimatorStateEnter_1);
                logic.OnAnimatorStateExit -= new uScript_AnimatorStateBehaviour.uScriptEventHandler(Instance_OnAnimatorStateExit_1);
            }
            
        }
    }
    
    /// <summary>
    /// Passes the parent to each logic node and sets owner_Connection_7, which the registration
    /// code and every relay read.
    /// </summary>
    public override void SetParent(GameObject g) 
    {
        parentGameObject = g;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
        logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_2.SetParent(g);
        logic_uScriptAct_Particles_uScriptAct_Particles_3.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_4.SetParent(g);
        logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_9.SetParent(g);
        logic_uScriptAct_Particles_uScriptAct_Particles_22.SetParent(g);
        owner_Connection_7 = parentGameObject;
        
    }
    
    //Detox: Awake 
    /// <summary>
    /// This snippet sets up the graph event listeners.
    /// </summary>
    /// <remarks>
    /// This action is invoked when the object awakens (loads, activates, etc.)
    /// </remarks>
    public void Awake()
    {
        // Subscribing here, before OnEnable calls the graph-events node, is what lets the enable
        // event reach Relay_In_9.
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
    }
    
    //Detox: Start 
    /// <summary>
    /// We are mainly using the Start snippet to synchronize uScript data to the rest of Unity before startup.
    /// </summary>
    /// <remarks>
    /// This action is invoked after all Awake() functions have completed. 
    /// </remarks>
    public void Start()
    {
        SyncUnityHooks();
        // Marks the graph as registered even when SyncUnityHooks found no owner to subscribe to.
        m_RegisteredForEvents = true;
    }
    
    //Detox: OnEnable 
    /// <summary>
    /// This snippet will invoke the RegisterForUnityHooks snippet.
    /// </summary>
    /// <remarks>
    /// This action is invoked when the object is instantiated/loaded.
    /// </remarks>
    public void OnEnable()
    {
        // Registration comes before the graph-events OnEnable call, so the animator handlers are
        // in place when the enable chain starts.
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
        
    }
    
    //Detox: OnDisable 
    /// <summary>
    /// This snippet unregisters the object with Unity events.
    /// </summary>
    /// <remarks>
    /// This action is invoked when the object unloads (or deactivates, unloads, etc.)
    /// </remarks>
    public void OnDisable()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
        UnregisterEventListeners();
        // Clearing the flag after the handlers are removed lets the next OnEnable subscribe again.
        m_RegisteredForEvents = false;
        
    }
    
    //Detox: Update 
    /// <summary>
    /// This snippet simply invokes the SyncEventListeners snippet.
    /// </summary>
    /// <remarks>
    /// This action is invoked on every frame that the object is active. 
    /// </remarks>
    public void Update()
    {
        SyncEventListeners();
    }
    
    public void OnDestroy()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
        // Detaches the handlers that Awake added; this relies on delegate equality, as in
        // UnregisterEventListeners.
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
    }
    
    // OnAnimatorStateEnter triggered by UnityEngine.GameObject.
    /// <summary>
    /// Detects when animator State is entered.
    /// </summary>
    /// <remarks>
    /// Invoked by Unity when a StateMachineBehaviour-derived class is attached to an animator state. 
    /// </remarks>
    void Instance_OnAnimatorStateEnter_1(object o, AnimatorBehaviourEventArgs e)
    {
        // The id is stored in a field because the relay methods take no arguments.
        event_UnityEngine_GameObject_BehaviourId_1 = e.BehaviourId;
        Relay_OnAnimatorStateEnter_1();
    }
    
    // OnAnimatorStateExit triggered by UnityEngine.GameObject.
    /// <summary>
    /// Detects when animator State is exited.
    /// </summary>
    /// <remarks>
    /// Invoked by Unity when a StateMachineBehaviour-derived class is attached to an animator state. 
    /// </remarks>
    void Instance_OnAnimatorStateExit_1(object o, AnimatorBehaviourEventArgs e)
    {
        event_UnityEngine_GameObject_BehaviourId_1 = e.BehaviourId;
        Relay_OnAnimatorStateExit_1();
    }
    
    // Relay for uScript_GraphEvents.uScriptEnable 
    /// <remarks>
    /// Detox: This event is sent from when the graph is enabled.
    /// </remarks>
    void uScript_GraphEvents_uScriptEnable_0(object o, System.EventArgs e)
    {
        Relay_uScriptEnable_0();
    }
    
    // Relay for uScript_GraphEvents.uScriptDisable 
    /// <remarks>
    /// Detox: This event is sent from when the graph is disabled.
    /// </remarks>
    void uScript_GraphEvents_uScriptDisable_0(object o, System.EventArgs e)
    {
        Relay_uScriptDisable_0();
    }
    
    // Relay for uScript_GraphEvents.uScriptDestroy 
    /// <remarks>
    /// Detox: This event is sent from when the graph is destroyed.
    /// </remarks>
    void uScript_GraphEvents_uScriptDestroy_0(object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_0();
    }
    
    // Relay for uScriptEnable 
    void Relay_uScriptEnable_0()
    {
        // Enabling the graph starts the reset chain: clear Locked, then start emission on
        // RendererGroup2.
        Relay_In_9();
    }
    
    void Relay_uScriptDisable_0()
    {
    }
    
    void Relay_uScriptDestroy_0()
    {
    }
    
    void Relay_OnAnimatorStateEnter_1()
    {
        // Entering a state only records its id; nothing else happens until a state is exited.
        local_5_System_String = (System.String) event_UnityEngine_GameObject_BehaviourId_1;
    }
    
    void Relay_OnAnimatorStateExit_1()
    {
        local_5_System_String = (System.String) event_UnityEngine_GameObject_BehaviourId_1;
        // Example: exiting a state whose BehaviourId is "Unlocked" makes Relay_In_4 report Same
        // and start the RendererGroup1 emission; any other id ends the chain here.
        Relay_In_4();
    }
    
    // Relay for In 
    void Relay_In_2()
    {
        // Reports the owner's entity state as finished; this step is reached only after the
        // RendererGroup1 emission node reports Out.
        logic_uScriptAct_EntityStateFinished_gameObject_2 = owner_Connection_7;
        {
            logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_2.In(logic_uScriptAct_EntityStateFinished_gameObject_2);
        }
    }
    
    // Relay for StartEmitting 
    void Relay_StartEmitting_3()
    {
        {
            // next_3 starts at 0 because RendererGroup1 is the only source for this buffer, so the
            // buffer is made exactly as long as the group. Example: a buffer of 3 left from an
            // earlier run and a group of 2 now is resized to 2, so no stale third entry is passed
            // on; when the lengths are equal the resize is skipped and the entries are simply
            // overwritten.
            System.Int32 next_3 = 0;
            GameObject[] temp_3 = property_RendererGroup1_Detox_ScriptEditor_Parameter_RendererGroup1_8_Get_Refresh();
            if (logic_uScriptAct_Particles_Target_3.Length != next_3 + temp_3.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_Particles_Target_3, next_3 + temp_3.Length);
            }
            System.Array.Copy(temp_3, 0, logic_uScriptAct_Particles_Target_3, next_3, temp_3.Length);
            next_3 += temp_3.Length;
        }
        logic_uScriptAct_Particles_uScriptAct_Particles_3.StartEmitting( logic_uScriptAct_Particles_Target_3, logic_uScriptAct_Particles_ClearParticles_3 );
        // The entity state is marked finished only when the emission node sets Out.
        if ( true == logic_uScriptAct_Particles_uScriptAct_Particles_3.Out )
        {
            Relay_In_2();
        }
        
    }
    
    // Relay for StopEmitting 
    void Relay_StopEmitting_3()
    {
        {
            // Fills the buffer the same way as Relay_StartEmitting_3 before stopping emission on
            // RendererGroup1, and also moves on to Relay_In_2 when Out is set.
            System.Int32 next_3 = 0;
            GameObject[] temp_3 = property_RendererGroup1_Detox_ScriptEditor_Parameter_RendererGroup1_8_Get_Refresh();
            if (logic_uScriptAct_Particles_Target_3.Length != next_3 + temp_3.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_Particles_Target_3, next_3 + temp_3.Length);
            }
            System.Array.Copy(temp_3, 0, logic_uScriptAct_Particles_Target_3, next_3, temp_3.Length);
            next_3 += temp_3.Length;
        }
        logic_uScriptAct_Particles_uScriptAct_Particles_3.StopEmitting( logic_uScriptAct_Particles_Target_3, logic_uScriptAct_Particles_ClearParticles_3 );
        if ( true == logic_uScriptAct_Particles_uScriptAct_Particles_3.Out )
        {
            Relay_In_2();
        }
        
    }
    
    // Relay for In 
    void Relay_In_4()
    {
        // The inputs are copied on each call, so the comparison uses the id from the exit event
        // that triggered it.
        logic_uScriptCon_CompareString_A_4 = (System.String) local_5_System_String;
        logic_uScriptCon_CompareString_B_4 = (System.String) local_6_System_String;
        {
            logic_uScriptCon_CompareString_uScriptCon_CompareString_4.In(logic_uScriptCon_CompareString_A_4, logic_uScriptCon_CompareString_B_4);
        }
        // Only the Same outcome is wired; when the ids differ nothing happens.
        if ( true == logic_uScriptCon_CompareString_uScriptCon_CompareString_4.Same )
        {
            Relay_StartEmitting_3();
        }
        
    }
    
    // Relay for In 
    void Relay_In_9()
    {
        {
            // The owner is written to index 0. The buffer grows from 0 to 1 element on the first
            // call and is reused after that; a null owner is passed on as a null target.
            System.Int32 next_9 = 0;
            if (logic_uScriptAct_AnimatorSetParameterBool_Target_9.Length <= next_9) System.Array.Resize<GameObject>(ref logic_uScriptAct_AnimatorSetParameterBool_Target_9, next_9+1);
            logic_uScriptAct_AnimatorSetParameterBool_Target_9[next_9++] = (GameObject) owner_Connection_7;
        }
        {
            // Sets the bool parameter Locked to false on the target's Animator.
            logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_9.In(logic_uScriptAct_AnimatorSetParameterBool_Target_9, logic_uScriptAct_AnimatorSetParameterBool_Name_9, logic_uScriptAct_AnimatorSetParameterBool_Value_9);
        }
        // RendererGroup2 emission starts only when the parameter node sets Out.
        if ( true == logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_9.Out )
        {
            Relay_StartEmitting_22();
        }
        
    }
    
    // Relay for StartEmitting 
    void Relay_StartEmitting_22()
    {
        {
            // Uses the same exact-length fill as for RendererGroup1, so emission covers just the
            // objects in RendererGroup2 at this moment; with no owner or no component the buffer
            // becomes empty.
            System.Int32 next_22 = 0;
            GameObject[] temp_22 = property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_24_Get_Refresh();
            if (logic_uScriptAct_Particles_Target_22.Length != next_22 + temp_22.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_Particles_Target_22, next_22 + temp_22.Length);
            }
            System.Array.Copy(temp_22, 0, logic_uScriptAct_Particles_Target_22, next_22, temp_22.Length);
            next_22 += temp_22.Length;
        }
        // Ends the enable chain; the node's Out result is not read.
        logic_uScriptAct_Particles_uScriptAct_Particles_22.StartEmitting( logic_uScriptAct_Particles_Target_22, logic_uScriptAct_Particles_ClearParticles_22 );
    }
    
    // Relay for StopEmitting 
    void Relay_StopEmitting_22()
    {
        {
            // Refreshes the RendererGroup2 buffer before stopping its emission; as with the start
            // variant, nothing follows.
            System.Int32 next_22 = 0;
            GameObject[] temp_22 = property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_24_Get_Refresh();
            if (logic_uScriptAct_Particles_Target_22.Length != next_22 + temp_22.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_Particles_Target_22, next_22 + temp_22.Length);
            }
            System.Array.Copy(temp_22, 0, logic_uScriptAct_Particles_Target_22, next_22, temp_22.Length);
            next_22 += temp_22.Length;
        }
        logic_uScriptAct_Particles_uScriptAct_Particles_22.StopEmitting( logic_uScriptAct_Particles_Target_22, logic_uScriptAct_Particles_ClearParticles_22 );
    }
    
}
