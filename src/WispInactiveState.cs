/*
 * Runs a fixed chain of actions against an owner GameObject, started by the graph-events node's
 * enable event. The chain runs renderer-enable with group 4, then renderer-disable with group 1,
 * then stops particle emission on the RendererListHelper_Component's RendererGroup2. It then sets
 * the animator bool "Locked" to true on the WispRewardHelper_Component's AnimatorList and turns
 * off SplineWalkerState_Component on its GameObjectList. Finally, if the owner has children, it
 * turns off Projector and then ShadowClientController on them. Each later step runs only when the
 * node before it reports success, and every list is read from components on the owner when that
 * step runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Video;

[System.Serializable]
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
public class WispInactiveState : uScriptLogic
{
    /// <summary>
    /// Set only by SetParent; SyncUnityHooks copies it into owner_Connection_3 when the owner is
    /// null or the registration flag is false.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;

    /// <summary>
    /// Set true by Start and OnEnable and false by OnDisable; while it is false, the next
    /// SyncUnityHooks call re-takes parentGameObject as the owner even if an owner is already set.
    /// </summary>
    private bool m_RegisteredForEvents = false;

    // owner Connection 3
    GameObject owner_Connection_3 = null;
    // Get All Children 10
    GameObject logic_uScriptAct_GetAllChildren_Target_10 = default(GameObject);
    /// <summary>
    /// Passed as the recursive flag to the get-all-children call in Relay_In_10; the three fields
    /// below receive that call's out values and are overwritten on every run.
    /// </summary>
    bool logic_uScriptAct_GetAllChildren_recursive_10 = (bool)false;
    GameObject logic_uScriptAct_GetAllChildren_FirstChild_10 = default(GameObject);
    GameObject[] logic_uScriptAct_GetAllChildren_Children_10 = default(GameObject[]);
    int logic_uScriptAct_GetAllChildren_ChildrenCount_10 = (int)0;
    /// <summary>
    /// Children found by the last Relay_In_10 call; the Projector step and the
    /// ShadowClientController step both copy from this one array, and nothing writes it between
    /// them, so both act on the same child set.
    /// </summary>
    GameObject[] local_11_UnityEngine_GameObjectArray = new GameObject[] {};
    // Renderer Disable 0
    RendererDisable logic_RendererDisable_RendererDisable_0 = new RendererDisable();
    /// <summary>
    /// Group number handed to the renderer-disable node's In call in Relay_In_0; the
    /// renderer-enable node gets 4 instead, through Relay_In_5.
    /// </summary>
    int logic_RendererDisable_UseGroup_0 = (int)1;

    // uScript GraphEvents 1
    uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_1 = new uScript_GraphEvents();
    // Stop Emitting 2
    uScriptAct_Particles logic_uScriptAct_Particles_uScriptAct_Particles_2 = new uScriptAct_Particles( );
    /// <summary>
    /// Reused target buffer for the particle node; each relay resizes it only when the
    /// RendererGroup2 length differs and then overwrites it in place.
    /// </summary>
    GameObject[] logic_uScriptAct_Particles_Target_2 = new GameObject[]{};
    /// <summary>
    /// Passed as the second argument to StopEmitting together with the target buffer.
    /// </summary>
    bool logic_uScriptAct_Particles_ClearParticles_2 = (bool)true;
    bool logic_uScriptAct_Particles_Out_2 = true;
    // RendererEnable 5
    RendererEnable logic_RendererEnable_RendererEnable_5 = new RendererEnable();
    int logic_RendererEnable_UseGroup_5 = (int)4;

    // Animator Set Parameter (Bool) 7
    uScriptAct_AnimatorSetParameterBool logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7 = new uScriptAct_AnimatorSetParameterBool( );
    /// <summary>
    /// Reused target buffer for the animator node, refilled from AnimatorList each time Relay_In_7
    /// runs.
    /// </summary>
    GameObject[] logic_uScriptAct_AnimatorSetParameterBool_Target_7 = new GameObject[]{};
    /// <summary>
    /// Parameter name and value written to every object in AnimatorList by Relay_In_7.
    /// </summary>
    string logic_uScriptAct_AnimatorSetParameterBool_Name_7 = "Locked";
    bool logic_uScriptAct_AnimatorSetParameterBool_Value_7 = (bool)true;
    bool logic_uScriptAct_AnimatorSetParameterBool_Out_7 = true;
    // Toggle GameObject Component 8
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
    /// <summary>
    /// Reused target buffer for toggle node 8, refilled from GameObjectList before each call.
    /// </summary>
    GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = new GameObject[]{};
    /// <summary>
    /// The one component name toggle node 8 acts on in every GameObjectList entry.
    /// </summary>
    String[] logic_uScriptAct_ToggleComponent_ComponentName_8 = new String[] {@"SplineWalkerState_Component"};
    bool logic_uScriptAct_ToggleComponent_Out_8 = true;

    // Get All Children 10
    uScriptAct_GetAllChildren logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_10 = new uScriptAct_GetAllChildren( );
    bool logic_uScriptAct_GetAllChildren_Out_10 = true;
    bool logic_uScriptAct_GetAllChildren_ChildrenFound_10 = true;
    bool logic_uScriptAct_GetAllChildren_ChildrenNotFound_10 = true;
    // Toggle GameObject Component 12
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12 = new uScriptAct_ToggleComponent( );
    /// <summary>
    /// Reused target buffer for toggle node 12, refilled from the stored children array rather than
    /// from a helper component.
    /// </summary>
    GameObject[] logic_uScriptAct_ToggleComponent_Target_12 = new GameObject[]{};
    /// <summary>
    /// The one component name toggle node 12 acts on in each child.
    /// </summary>
    String[] logic_uScriptAct_ToggleComponent_ComponentName_12 = new String[] {@"Projector"};
    bool logic_uScriptAct_ToggleComponent_Out_12 = true;
    // Toggle GameObject Component 29
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29 = new uScriptAct_ToggleComponent( );
    /// <summary>
    /// Reused target buffer for toggle node 29, filled from the same children array as node 12.
    /// </summary>
    GameObject[] logic_uScriptAct_ToggleComponent_Target_29 = new GameObject[]{};
    /// <summary>
    /// The one component name toggle node 29 acts on in each child.
    /// </summary>
    String[] logic_uScriptAct_ToggleComponent_ComponentName_29 = new String[] {@"ShadowClientController"};
    bool logic_uScriptAct_ToggleComponent_Out_29 = true;
    GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4 = new GameObject[] {};

    GameObject[] property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6 = new GameObject[] {};

    GameObject[] property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9 = new GameObject[] {};

    /// <summary>
    /// Returns a new array built from RendererGroup2 on the owner's RendererListHelper_Component,
    /// or a zero-length array when the owner is null or lacks that component. With 3 entries in
    /// RendererGroup2 the caller gets 3 targets; with no component the caller's buffer is resized
    /// to 0 and the particle node gets no targets.
    /// </summary>
    private GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Get_Refresh ()
    {
		 RendererListHelper_Component component = null;
		if (null != owner_Connection_3)
		{
	        component = owner_Connection_3.GetComponent<RendererListHelper_Component>();
		}

		if(null != component)
		{
        	return new List<GameObject>(component.RendererGroup2).ToArray();
		}

		return new GameObject[0];
    }
    private void property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Set_Refresh ()
    {
		 RendererListHelper_Component component = null;
		if (null != owner_Connection_3)
		{
	        component = owner_Connection_3.GetComponent<RendererListHelper_Component>();
		}

		if(null != component)
		{
        	component.RendererGroup2 = new List<GameObject>(property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4).ToArray();
		}
    }
    /// <summary>
    /// Same lookup as the RendererGroup2 getter but reads AnimatorList from the owner's
    /// WispRewardHelper_Component, again falling back to a zero-length array when the owner or
    /// component is missing.
    /// </summary>
    private GameObject[] property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6_Get_Refresh ()
    {
		 WispRewardHelper_Component component = null;
		if (null != owner_Connection_3)
		{
	        component = owner_Connection_3.GetComponent<WispRewardHelper_Component>();
		}

		if(null != component)
		{
        	return new List<GameObject>(component.AnimatorList).ToArray();
		}

		return new GameObject[0];
    }
    private void property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6_Set_Refresh ()
    {
		 WispRewardHelper_Component component = null;
		if (null != owner_Connection_3)
		{
	        component = owner_Connection_3.GetComponent<WispRewardHelper_Component>();
		}

		if(null != component)
		{
        	component.AnimatorList = new List<GameObject>(property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6).ToArray();
		}
    }
    /// <summary>
    /// Reads GameObjectList from the owner's WispRewardHelper_Component into a new array, or
    /// returns a zero-length array when the owner or that component is missing.
    /// </summary>
    private GameObject[] property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh ()
    {
		 WispRewardHelper_Component component = null;
		if (null != owner_Connection_3)
		{
	        component = owner_Connection_3.GetComponent<WispRewardHelper_Component>();
		}

		if(null != component)
		{
        	return new List<GameObject>(component.GameObjectList).ToArray();
		}

		return new GameObject[0];
    }
    private void property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Set_Refresh ()
    {
		 WispRewardHelper_Component component = null;
		if (null != owner_Connection_3)
		{
	        component = owner_Connection_3.GetComponent<WispRewardHelper_Component>();
		}

		if(null != component)
		{
        	component.GameObjectList = new List<GameObject>(property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9).ToArray();
		}
    }

    /// <summary>
    /// Called from Start; refreshes listeners and then re-takes the parent as owner if no owner is
    /// set or registration has lapsed through OnDisable.
    /// </summary>
    void SyncUnityHooks()
    {
        SyncEventListeners();
        
        // If OnEnable has already set the flag, only a null owner is replaced, so an owner set by
        // SetParent is kept.
        if (null == owner_Connection_3 || !m_RegisteredForEvents)
        {
            owner_Connection_3 = parentGameObject;
        }
    }
    
    /// <summary>
    /// Called from OnEnable; it only runs the listener sync and, unlike SyncUnityHooks, leaves the
    /// owner untouched.
    /// </summary>
    void RegisterForUnityHooks()
    {
        SyncEventListeners();        
    }
    void SyncEventListeners()
    {
    }

    private void UnregisterEventListeners()
    {
    }

    /// <summary>
    /// Hands the parent to every node so each acts in the same scene context, then records it for
    /// SyncUnityHooks.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_RendererDisable_RendererDisable_0.SetParent(g);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.SetParent(g);
        logic_uScriptAct_Particles_uScriptAct_Particles_2.SetParent(g);
        logic_RendererEnable_RendererEnable_5.SetParent(g);
        logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
        logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_10.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.SetParent(g);
        
        // Owner is taken from the parent here, so the relay steps can find helper components and
        // children even before Start runs SyncUnityHooks.
        owner_Connection_3 = parentGameObject;
    }
    
    /// <summary>
    /// Lifecycle calls go only to the two renderer nodes; the particle, animator, toggle and
    /// children nodes get none here and are driven by direct calls from the relays.
    /// </summary>
    public void Awake()
    {
        logic_RendererDisable_RendererDisable_0.Awake();
        logic_RendererEnable_RendererEnable_5.Awake();
        // These subscriptions are the only links from the event-driven nodes into the relays;
        // without them the enable event would start nothing and the chain would stop after each
        // renderer node.
        logic_RendererDisable_RendererDisable_0.Out += new RendererDisable.uScriptEventHandler(RendererDisable_Out_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_1);
        logic_RendererEnable_RendererEnable_5.Out += new RendererEnable.uScriptEventHandler(RendererEnable_Out_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler( uScriptAct_ToggleComponent_OnOut_8 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler( uScriptAct_ToggleComponent_OffOut_8 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler( uScriptAct_ToggleComponent_ToggleOut_8 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.OnOut += new System.EventHandler( uScriptAct_ToggleComponent_OnOut_12 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.OffOut += new System.EventHandler( uScriptAct_ToggleComponent_OffOut_12 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.ToggleOut += new System.EventHandler( uScriptAct_ToggleComponent_ToggleOut_12 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.OnOut += new System.EventHandler( uScriptAct_ToggleComponent_OnOut_29 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.OffOut += new System.EventHandler( uScriptAct_ToggleComponent_OffOut_29 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.ToggleOut += new System.EventHandler( uScriptAct_ToggleComponent_ToggleOut_29 );
    }
    /// <summary>
    /// Syncs the owner before setting the flag, so the sync still sees the flag value that OnEnable
    /// or OnDisable left.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();        
        m_RegisteredForEvents = true;

        // Start is forwarded only to the renderer nodes, matching Awake.
        logic_RendererDisable_RendererDisable_0.Start();
        logic_RendererEnable_RendererEnable_5.Start();
    }
    /// <summary>
    /// Sets the registration flag before forwarding OnEnable, so any chain started by these calls
    /// finds the flag already set.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_RendererDisable_RendererDisable_0.OnEnable();
        // The graph-events node receives OnEnable alongside the renderer nodes; its uScriptEnable
        // event is what Relay_uScriptEnable_1 starts the chain from.
        logic_uScript_GraphEvents_uScript_GraphEvents_1.OnEnable();
        logic_RendererEnable_RendererEnable_5.OnEnable();
    }
    
    /// <summary>
    /// Forwards OnDisable to the same three nodes that get OnEnable, then clears the flag so the
    /// next Start re-takes the parent as owner.
    /// </summary>
    public void OnDisable()
    {
        logic_RendererDisable_RendererDisable_0.OnDisable();
        logic_uScript_GraphEvents_uScript_GraphEvents_1.OnDisable();
        logic_RendererEnable_RendererEnable_5.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    
    /// <summary>
    /// Forwards the per-frame call only to the two renderer nodes; the other nodes do their work
    /// inside their direct calls.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        logic_RendererDisable_RendererDisable_0.Update();
        logic_RendererEnable_RendererEnable_5.Update();
    }
    /// <summary>
    /// Forwards OnDestroy, then detaches every handler added in Awake so the nodes no longer call
    /// back into this object.
    /// </summary>
    public void OnDestroy()
    {
        logic_RendererDisable_RendererDisable_0.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_1.OnDestroy();
        logic_RendererEnable_RendererEnable_5.OnDestroy();
        // Removing with a new delegate instance works because C# delegate equality compares target
        // and method, so each line drops the handler that Awake added.
        logic_RendererDisable_RendererDisable_0.Out -= new RendererDisable.uScriptEventHandler(RendererDisable_Out_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_1);
        logic_RendererEnable_RendererEnable_5.Out -= new RendererEnable.uScriptEventHandler(RendererEnable_Out_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler( uScriptAct_ToggleComponent_OnOut_8 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler( uScriptAct_ToggleComponent_OffOut_8 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler( uScriptAct_ToggleComponent_ToggleOut_8 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.OnOut -= new System.EventHandler( uScriptAct_ToggleComponent_OnOut_12 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.OffOut -= new System.EventHandler( uScriptAct_ToggleComponent_OffOut_12 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.ToggleOut -= new System.EventHandler( uScriptAct_ToggleComponent_ToggleOut_12 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.OnOut -= new System.EventHandler( uScriptAct_ToggleComponent_OnOut_29 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.OffOut -= new System.EventHandler( uScriptAct_ToggleComponent_OffOut_29 );
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.ToggleOut -= new System.EventHandler( uScriptAct_ToggleComponent_ToggleOut_29 );
    }
    /// <summary>
    /// Each event handler below ignores its sender and arguments and calls the matching relay
    /// method, where the graph logic lives.
    /// </summary>
    void RendererDisable_Out_0(object o, RendererDisable.LogicEventArgs e)
    {
        Relay_Out_0();
    }
    
    void uScript_GraphEvents_uScriptEnable_1(object o, System.EventArgs e)
    {
        Relay_uScriptEnable_1();
    }
    
    void uScript_GraphEvents_uScriptDisable_1(object o, System.EventArgs e)
    {
        Relay_uScriptDisable_1();
    }
    
    void uScript_GraphEvents_uScriptDestroy_1(object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_1();
    }
    
    void RendererEnable_Out_5(object o, RendererEnable.LogicEventArgs e)
    {
        Relay_Out_5();
    }
    
    void uScriptAct_ToggleComponent_OnOut_8( object o, System.EventArgs e )
    {
    	Relay_OnOut_8();
    }
    
    void uScriptAct_ToggleComponent_OffOut_8( object o, System.EventArgs e )
    {
    	Relay_OffOut_8();
    }
    
    void uScriptAct_ToggleComponent_ToggleOut_8( object o, System.EventArgs e )
    {
    	Relay_ToggleOut_8();
    }
    
    void uScriptAct_ToggleComponent_OnOut_12( object o, System.EventArgs e )
    {
    	Relay_OnOut_12();
    }
    
    void uScriptAct_ToggleComponent_OffOut_12( object o, System.EventArgs e )
    {
    	Relay_OffOut_12();
    }
    
    void uScriptAct_ToggleComponent_ToggleOut_12( object o, System.EventArgs e )
    {
    	Relay_ToggleOut_12();
    }
    
    void uScriptAct_ToggleComponent_OnOut_29( object o, System.EventArgs e )
    {
    	Relay_OnOut_29();
    }
    
    void uScriptAct_ToggleComponent_OffOut_29( object o, System.EventArgs e )
    {
    	Relay_OffOut_29();
    }
    
    void uScriptAct_ToggleComponent_ToggleOut_29( object o, System.EventArgs e )
    {
    	Relay_ToggleOut_29();
    }

    
    
    
    /// <summary>
    /// Runs when the renderer-disable node raises Out, moving the chain on to the particle step.
    /// </summary>
    private void Relay_Out_0()
    {
        Relay_StopEmitting_2();
    }
    
    /// <summary>
    /// Starts the renderer-disable node with group 1; the chain continues only through its Out
    /// event, not from this method.
    /// </summary>
    private void Relay_In_0()
    {
        
        logic_RendererDisable_RendererDisable_0.In(logic_RendererDisable_UseGroup_0);
        
    }
    
    /// <summary>
    /// Entry point of the chain: the graph-events enable event starts the renderer-enable node.
    /// </summary>
    private void Relay_uScriptEnable_1()
    {
        Relay_In_5();
    }
    
    private void Relay_uScriptDisable_1()
    {
    }
    
    private void Relay_uScriptDestroy_1()
    {
    }
    
    private void Relay_StartEmitting_2()
    {
        {
            var v = property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Get_Refresh( );
            var someArray = v as System.Array;
            if (logic_uScriptAct_Particles_Target_2.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_Particles_Target_2, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_Particles_Target_2, 0);
        }
        logic_uScriptAct_Particles_uScriptAct_Particles_2.StartEmitting( logic_uScriptAct_Particles_Target_2, logic_uScriptAct_Particles_ClearParticles_2 );
        var test = logic_uScriptAct_Particles_uScriptAct_Particles_2.Out;
        if (test == true)
        {
            Relay_In_7();
        }
    }
    
    /// <summary>
    /// Refreshes the particle targets from RendererGroup2, stops their emission with clearing
    /// turned on, and moves on to the animator step if the node reports Out.
    /// </summary>
    private void Relay_StopEmitting_2()
    {
        {
            var v = property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Get_Refresh( );
            // The cast cannot give null here because the getter always returns a GameObject array,
            // empty at worst.
            var someArray = v as System.Array;
            // Example: with an empty buffer and 3 objects in RendererGroup2, the buffer is resized
            // to 3 and all 3 are copied in; a later run with 3 objects skips the resize and
            // overwrites in place.
            if (logic_uScriptAct_Particles_Target_2.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_Particles_Target_2, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_Particles_Target_2, 0);
        }
        logic_uScriptAct_Particles_uScriptAct_Particles_2.StopEmitting( logic_uScriptAct_Particles_Target_2, logic_uScriptAct_Particles_ClearParticles_2 );
        // Out is read from the node right after the call; when it is false the chain stops here
        // and the animator and toggle steps do not run.
        var test = logic_uScriptAct_Particles_uScriptAct_Particles_2.Out;
        if (test == true)
        {
            Relay_In_7();
        }
    }
    
    
    /// <summary>
    /// Runs when the renderer-enable node raises Out and starts the renderer-disable node, so the
    /// enable step always finishes before the disable step begins.
    /// </summary>
    private void Relay_Out_5()
    {
        Relay_In_0();
    }
    
    /// <summary>
    /// Starts the renderer-enable node with group 4; its Out event leads on to Relay_Out_5.
    /// </summary>
    private void Relay_In_5()
    {
        
        logic_RendererEnable_RendererEnable_5.In(logic_RendererEnable_UseGroup_5);
        
    }
    
    
    /// <summary>
    /// Refreshes the targets from AnimatorList, sets "Locked" to true on them, and if the node
    /// reports Out, turns off the spline component on GameObjectList.
    /// </summary>
    private void Relay_In_7()
    {
        {
            var v = property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6_Get_Refresh( );
            var someArray = v as System.Array;
            if (logic_uScriptAct_AnimatorSetParameterBool_Target_7.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_AnimatorSetParameterBool_Target_7, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_AnimatorSetParameterBool_Target_7, 0);
        }
        logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7.In( logic_uScriptAct_AnimatorSetParameterBool_Target_7, logic_uScriptAct_AnimatorSetParameterBool_Name_7, logic_uScriptAct_AnimatorSetParameterBool_Value_7 );
        var test = logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7.Out;
        if (test == true)
        {
            Relay_TurnOff_8();
        }
    }
    
    private void Relay_OnOut_8()
    {
    }
    
    private void Relay_OffOut_8()
    {
    }
    
    private void Relay_ToggleOut_8()
    {
    }
    
    private void Relay_TurnOn_8()
    {
        {
            var v = property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh( );
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_8.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_8, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
        var test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
        if (test == true)
        {
            Relay_In_10();
        }
    }
    
    /// <summary>
    /// Refreshes the targets from GameObjectList, turns off SplineWalkerState_Component on each,
    /// and goes on to the children search only if the node reports Out.
    /// </summary>
    private void Relay_TurnOff_8()
    {
        {
            var v = property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh( );
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_8.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_8, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
        var test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
        if (test == true)
        {
            Relay_In_10();
        }
    }
    
    private void Relay_Toggle_8()
    {
        {
            var v = property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh( );
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_8.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_8, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
        var test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
        if (test == true)
        {
            Relay_In_10();
        }
    }
    
    
    /// <summary>
    /// Looks up the owner's children, keeps them for the two later toggle steps, and turns off
    /// Projector on them only when children were found.
    /// </summary>
    private void Relay_In_10()
    {
        // The target is reset from the owner on every run, so a changed owner is searched rather
        // than a stale one.
        logic_uScriptAct_GetAllChildren_Target_10 = owner_Connection_3;
        logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_10.In( logic_uScriptAct_GetAllChildren_Target_10, logic_uScriptAct_GetAllChildren_recursive_10, out logic_uScriptAct_GetAllChildren_FirstChild_10, out logic_uScriptAct_GetAllChildren_Children_10, out logic_uScriptAct_GetAllChildren_ChildrenCount_10 );
        // The children array is stored before the ChildrenFound check, so it holds this run's
        // result even when the chain stops here.
        local_11_UnityEngine_GameObjectArray = logic_uScriptAct_GetAllChildren_Children_10;
        // When ChildrenFound is false, both the Projector and the ShadowClientController steps are
        // skipped.
        var test = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_10.ChildrenFound;
        if (test == true)
        {
            Relay_TurnOff_12();
        }
    }
    
    private void Relay_OnOut_12()
    {
    }
    
    private void Relay_OffOut_12()
    {
    }
    
    private void Relay_ToggleOut_12()
    {
    }
    
    private void Relay_TurnOn_12()
    {
        {
            var v = local_11_UnityEngine_GameObjectArray;
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_12.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_12, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_12, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.TurnOn( logic_uScriptAct_ToggleComponent_Target_12, logic_uScriptAct_ToggleComponent_ComponentName_12 );
        var test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.Out;
        if (test == true)
        {
            Relay_TurnOff_29();
        }
    }
    
    /// <summary>
    /// Copies the stored children into the buffer and turns off Projector on each; with 2 children
    /// the buffer becomes length 2 before TurnOff, and the ShadowClientController step follows only
    /// if the node reports Out.
    /// </summary>
    private void Relay_TurnOff_12()
    {
        {
            var v = local_11_UnityEngine_GameObjectArray;
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_12.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_12, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_12, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.TurnOff( logic_uScriptAct_ToggleComponent_Target_12, logic_uScriptAct_ToggleComponent_ComponentName_12 );
        var test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.Out;
        if (test == true)
        {
            Relay_TurnOff_29();
        }
    }
    
    private void Relay_Toggle_12()
    {
        {
            var v = local_11_UnityEngine_GameObjectArray;
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_12.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_12, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_12, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.Toggle( logic_uScriptAct_ToggleComponent_Target_12, logic_uScriptAct_ToggleComponent_ComponentName_12 );
        var test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_12.Out;
        if (test == true)
        {
            Relay_TurnOff_29();
        }
    }
    
    
    private void Relay_OnOut_29()
    {
    }
    
    private void Relay_OffOut_29()
    {
    }
    
    private void Relay_ToggleOut_29()
    {
    }
    
    private void Relay_TurnOn_29()
    {
        {
            var v = local_11_UnityEngine_GameObjectArray;
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_29.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_29, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_29, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.TurnOn( logic_uScriptAct_ToggleComponent_Target_29, logic_uScriptAct_ToggleComponent_ComponentName_29 );
    }
    
    /// <summary>
    /// Last step of the chain: turns off ShadowClientController on the same children as the
    /// Projector step, with no Out check since nothing follows.
    /// </summary>
    private void Relay_TurnOff_29()
    {
        {
            var v = local_11_UnityEngine_GameObjectArray;
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_29.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_29, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_29, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.TurnOff( logic_uScriptAct_ToggleComponent_Target_29, logic_uScriptAct_ToggleComponent_ComponentName_29 );
    }
    
    private void Relay_Toggle_29()
    {
        {
            var v = local_11_UnityEngine_GameObjectArray;
            var someArray = v as System.Array;
            if (logic_uScriptAct_ToggleComponent_Target_29.Length != someArray.Length)
            {
                System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_29, someArray.Length);
            }
            someArray.CopyTo(logic_uScriptAct_ToggleComponent_Target_29, 0);
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_29.Toggle( logic_uScriptAct_ToggleComponent_Target_29, logic_uScriptAct_ToggleComponent_ComponentName_29 );
    }
}
