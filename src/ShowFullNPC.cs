/*
 * Runs a chain of node objects for the GameObject given to SetParent. When the graph-events node
 * raises uScriptEnable, a RenderAllEnable node is entered, and its Out turns on the NavMeshAgent
 * component of that owner. If that toggle reports Out, the owner's children are fetched into a
 * shared array. A string-list iterator then walks eight action names and hands each to an
 * Action1FalseState node aimed at the owner, while the children get Projector and then
 * ShadowClientController turned on. Awake must wire the node events, and SetParent must supply the
 * owner, before OnEnable starts the chain.
 */
using System;

using UnityEngine;


/// <summary>
/// [System.Serializable] lets the instance held in ShowFullNPC_Component.ExposedVariables be
/// serialized with that component.
/// </summary>
[System.Serializable]
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
public class ShowFullNPC : uScriptLogic
{
    // owner (returns UnityEngine.GameObject)
    private UnityEngine.GameObject owner_Connection_2 = default(UnityEngine.GameObject);
    
    // owner (returns UnityEngine.GameObject)
    private UnityEngine.GameObject owner_Connection_6 = default(UnityEngine.GameObject);
    
    // Value (returns System.String)
    private System.String logic_uScriptAct_ForEachListStringAuto_Value_4 = default(System.String);
    
    // currentIndex (returns System.Int32)
    private System.Int32 logic_uScriptAct_ForEachListStringAuto_currentIndex_4 = (int)0;
    
    // Driven (returns System.Boolean)
    private System.Boolean logic_uScriptAct_ForEachListStringAuto_Driven_4 = false;
    
    // Target (UnityEngine.GameObject[])
    private UnityEngine.GameObject[] local_10_UnityEngine_GameObjectArray = new UnityEngine.GameObject[]{};
    
    // Target (UnityEngine.GameObject)
    private UnityEngine.GameObject logic_uScriptAct_GetAllChildren_Target_9 = default(UnityEngine.GameObject);
    
    // recursive (System.Boolean)
    private System.Boolean logic_uScriptAct_GetAllChildren_recursive_9 = (bool)false;
    
    // FirstChild (returns UnityEngine.GameObject)
    private UnityEngine.GameObject logic_uScriptAct_GetAllChildren_FirstChild_9 = default(UnityEngine.GameObject);
    
    // Children (returns UnityEngine.GameObject[])
    private UnityEngine.GameObject[] logic_uScriptAct_GetAllChildren_Children_9 = default(UnityEngine.GameObject[]);
    
    // ChildrenCount (returns System.Int32)
    private System.Int32 logic_uScriptAct_GetAllChildren_ChildrenCount_9 = default(System.Int32);
    
    // value (System.String)
    private System.String local_7_System_String = "";
    
    //owner Nodes
    uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents();
    /// <summary>
    /// Switches the NavMeshAgent component named in ComponentName_1 on the owner; its Out flag
    /// decides whether Relay_In_9 runs next.
    /// </summary>
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1 = new uScriptAct_ToggleComponent( );
    /// <summary>
    /// Starts empty; each Relay_*_1 call grows it to one slot if needed and writes
    /// owner_Connection_2 into slot 0, so after the first call it stays length 1.
    /// </summary>
    UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_1 = new UnityEngine.GameObject[] { };
    System.String[] logic_uScriptAct_ToggleComponent_ComponentName_1 = new System.String[] { "NavMeshAgent" };
    System.Boolean logic_uScriptAct_ToggleComponent_Out_1 = true;
    /// <summary>
    /// Entered by Relay_In_3 once the graph is enabled; its Out event, wired in Awake, reaches
    /// Relay_Out_3 and the NavMeshAgent toggle.
    /// </summary>
    RenderAllEnable logic_RenderAllEnable_RenderAllEnable_3 = new RenderAllEnable();
    /// <summary>
    /// Relay_In_4 starts this iterator over List_4, and Relay_Driven_4 keeps asking it for values
    /// from Update while Driven_4 is true.
    /// </summary>
    uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_4 = new uScriptAct_ForEachListStringAuto( );
    /// <summary>
    /// Eight action names, handed in this order to Action1FalseState as ActionName, with Action2
    /// last.
    /// </summary>
    System.String[] logic_uScriptAct_ForEachListStringAuto_List_4 = new System.String[] { "Action1", "Action3", "Action4", "Action5", "Action6", "Action7", "Action8", "Action2" };
    System.Boolean logic_uScriptAct_ForEachListStringAuto_Immediate_4 = (bool)true;
    System.Boolean logic_uScriptAct_ForEachListStringAuto_Done_4 = (bool)true;
    System.Boolean logic_uScriptAct_ForEachListStringAuto_Iteration_4 = (bool)true;
    /// <summary>
    /// Receives each iterated action name with owner_Connection_6 as its only target in Relay_In_5;
    /// it also gets Awake, Start, OnEnable, OnDisable, Update and OnDestroy forwarded from this
    /// class.
    /// </summary>
    Action1FalseState logic_Action1FalseState_Action1FalseState_5 = new Action1FalseState();
    System.String logic_Action1FalseState_ActionName_5 = "";
    UnityEngine.GameObject[] logic_Action1FalseState_Target_5 = new UnityEngine.GameObject[] { };
    /// <summary>
    /// Turns on the Projector component on every child found by Relay_In_9; its Out leads to the
    /// ShadowClientController toggle on the same children.
    /// </summary>
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
    /// <summary>
    /// Resized to the current child count and overwritten on each Relay_*_8 call, so it never keeps
    /// entries from an earlier, longer child list.
    /// </summary>
    UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = new UnityEngine.GameObject[] { };
    System.String[] logic_uScriptAct_ToggleComponent_ComponentName_8 = new System.String[] { "Projector" };
    System.Boolean logic_uScriptAct_ToggleComponent_Out_8 = true;
    /// <summary>
    /// Lists the children of owner_Connection_2, with recursive passed as false; its Children
    /// output is stored in local_10_UnityEngine_GameObjectArray.
    /// </summary>
    uScriptAct_GetAllChildren logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9 = new uScriptAct_GetAllChildren( );
    System.Boolean logic_uScriptAct_GetAllChildren_Out_9 = true;
    System.Boolean logic_uScriptAct_GetAllChildren_ChildrenFound_9 = true;
    System.Boolean logic_uScriptAct_GetAllChildren_ChildrenNotFound_9 = true;
    /// <summary>
    /// Last step of the chain: turns on ShadowClientController on the same child array the
    /// Projector toggle used.
    /// </summary>
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24 = new uScriptAct_ToggleComponent( );
    UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_24 = new UnityEngine.GameObject[] { };
    System.String[] logic_uScriptAct_ToggleComponent_ComponentName_24 = new System.String[] { "ShadowClientController" };
    System.Boolean logic_uScriptAct_ToggleComponent_Out_24 = true;
    
    /// <summary>
    /// Set only by SetParent; SyncUnityHooks and SetParent copy it into both owner connections.
    /// </summary>
    UnityEngine.GameObject parentGameObject;
    uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Raised by Start and OnEnable and cleared by OnDisable; while it is false, SyncUnityHooks
    /// overwrites an owner connection even if that connection is already set.
    /// </summary>
    bool m_RegisteredForEvents = false;
    
    /// <summary>
    /// RenderAllEnable and Action1FalseState are the nodes given Awake here. Every node event is
    /// tied to a private handler, and OnDestroy removes exactly the same set, so the two lists must
    /// be changed together.
    /// </summary>
    public void Awake()
    {
        logic_RenderAllEnable_RenderAllEnable_3.Awake();
        logic_Action1FalseState_Action1FalseState_5.Awake();
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_1);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_1);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_1);
        logic_RenderAllEnable_RenderAllEnable_3.Out += new RenderAllEnable.uScriptEventHandler(RenderAllEnable_Out_3);
        logic_Action1FalseState_Action1FalseState_5.Out += new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_24);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_24);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_24);
    }
    
    /// <summary>
    /// Refreshes the owner connections before forwarding Start. In Unity's usual order OnEnable has
    /// already set m_RegisteredForEvents, so at this point only a null connection is refilled.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
        logic_RenderAllEnable_RenderAllEnable_3.Start();
        logic_Action1FalseState_Action1FalseState_5.Start();
    }
    
    /// <summary>
    /// The owner connections must already be set by SetParent, because the enable event leads
    /// through RenderAllEnable to Relay_TurnOn_1, which targets owner_Connection_2. The
    /// graph-events node is enabled before the other two nodes.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
        logic_RenderAllEnable_RenderAllEnable_3.OnEnable();
        logic_Action1FalseState_Action1FalseState_5.OnEnable();
    }
    
    public void OnDisable()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
        logic_RenderAllEnable_RenderAllEnable_3.OnDisable();
        logic_Action1FalseState_Action1FalseState_5.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    
    /// <summary>
    /// Polls the iterator only while Driven_4 is set. Relay_In_4 raises the flag, and
    /// Relay_Driven_4 replaces it with the iterator's Driven result, so polling stops once that
    /// call returns false.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        logic_RenderAllEnable_RenderAllEnable_3.Update();
        logic_Action1FalseState_Action1FalseState_5.Update();
        if (logic_uScriptAct_ForEachListStringAuto_Driven_4)
        {
            Relay_Driven_4();
        }
    }
    
    /// <summary>
    /// Removing with fresh delegate instances works because C# delegate equality compares target
    /// and method, so each -= matches the += made in Awake.
    /// </summary>
    public void OnDestroy()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
        logic_RenderAllEnable_RenderAllEnable_3.OnDestroy();
        logic_Action1FalseState_Action1FalseState_5.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_1);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_1);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_1);
        logic_RenderAllEnable_RenderAllEnable_3.Out -= new RenderAllEnable.uScriptEventHandler(RenderAllEnable_Out_3);
        logic_Action1FalseState_Action1FalseState_5.Out -= new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_24);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_24);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_24);
    }
    
    /// <summary>
    /// Refills each owner connection from parentGameObject when it is null or when events are not
    /// yet registered. Example: with the flag true and owner_Connection_2 already set by SetParent,
    /// the connection is left as is; with the flag false, it is overwritten even if set.
    /// </summary>
    void SyncUnityHooks()
    {
        SyncEventListeners();
        if((null == owner_Connection_2) || (false == m_RegisteredForEvents))
        {
            owner_Connection_2 = parentGameObject;
        }
        if((null == owner_Connection_6) || (false == m_RegisteredForEvents))
        {
            owner_Connection_6 = parentGameObject;
        }
    }
    
    void RegisterForUnityHooks()
    {
        SyncEventListeners();
    }
    
    void SyncEventListeners()
    {
    }
    
    void UnregisterEventListeners()
    {
    }
    
    /// <summary>
    /// Hands the owner to all eight node instances, including those that get no lifecycle calls. It
    /// also sets both owner connections directly, so they hold the owner from this call on,
    /// whatever m_RegisteredForEvents is.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.SetParent(g);
        logic_RenderAllEnable_RenderAllEnable_3.SetParent(g);
        logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_4.SetParent(g);
        logic_Action1FalseState_Action1FalseState_5.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
        logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.SetParent(g);
        owner_Connection_2 = parentGameObject;
        owner_Connection_6 = parentGameObject;
    }
    /// <summary>
    /// These handlers adapt each node event's (object, EventArgs) signature to a parameterless
    /// Relay_ method; of those relays, only Relay_uScriptEnable_0 and Relay_Out_3 do any work.
    /// </summary>
    private void uScript_GraphEvents_uScriptEnable_0(object o, System.EventArgs e)
    {
        Relay_uScriptEnable_0();
    }
    
    private void uScript_GraphEvents_uScriptDisable_0(object o, System.EventArgs e)
    {
        Relay_uScriptDisable_0();
    }
    
    private void uScript_GraphEvents_uScriptDestroy_0(object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_0();
    }
    
    private void uScriptAct_ToggleComponent_OnOut_1(object o, System.EventArgs e)
    {
        Relay_OnOut_1();
    }
    
    private void uScriptAct_ToggleComponent_OffOut_1(object o, System.EventArgs e)
    {
        Relay_OffOut_1();
    }
    
    private void uScriptAct_ToggleComponent_ToggleOut_1(object o, System.EventArgs e)
    {
        Relay_ToggleOut_1();
    }
    
    private void RenderAllEnable_Out_3(object o, RenderAllEnable.LogicEventArgs e)
    {
        Relay_Out_3();
    }
    
    private void Action1FalseState_Out_5(object o, Action1FalseState.LogicEventArgs e)
    {
        Relay_Out_5();
    }
    
    private void uScriptAct_ToggleComponent_OnOut_8(object o, System.EventArgs e)
    {
        Relay_OnOut_8();
    }
    
    private void uScriptAct_ToggleComponent_OffOut_8(object o, System.EventArgs e)
    {
        Relay_OffOut_8();
    }
    
    private void uScriptAct_ToggleComponent_ToggleOut_8(object o, System.EventArgs e)
    {
        Relay_ToggleOut_8();
    }
    
    private void uScriptAct_ToggleComponent_OnOut_24(object o, System.EventArgs e)
    {
        Relay_OnOut_24();
    }
    
    private void uScriptAct_ToggleComponent_OffOut_24(object o, System.EventArgs e)
    {
        Relay_OffOut_24();
    }
    
    private void uScriptAct_ToggleComponent_ToggleOut_24(object o, System.EventArgs e)
    {
        Relay_ToggleOut_24();
    }
    
    /// <summary>
    /// Entry point of the chain: enabling the graph enters RenderAllEnable, whose Out continues in
    /// Relay_Out_3.
    /// </summary>
    void Relay_uScriptEnable_0()
    {
        Relay_In_3();
    }
    
    void Relay_uScriptDisable_0()
    {
    }
    
    void Relay_uScriptDestroy_0()
    {
    }
    
    void Relay_OnOut_1()
    {
    }
    
    void Relay_OffOut_1()
    {
    }
    
    void Relay_ToggleOut_1()
    {
    }
    
    /// <summary>
    /// Makes sure Target_1 has slot 0 and writes owner_Connection_2 there before the call. Example:
    /// on the first call the empty array is resized to length 1; later calls only overwrite slot 0.
    /// The node's Out is read after TurnOn returns, and when it is true the child lookup in
    /// Relay_In_9 follows.
    /// </summary>
    void Relay_TurnOn_1()
    {
        {
            int index = 0;
            if ( logic_uScriptAct_ToggleComponent_Target_1.Length <= index ) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_1, index + 1);
            logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOn( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out)
        {
            Relay_In_9();
        }
    }
    
    /// <summary>
    /// Same one-slot target setup and Out follow-up as Relay_TurnOn_1, but calls TurnOff.
    /// </summary>
    void Relay_TurnOff_1()
    {
        {
            int index = 0;
            if ( logic_uScriptAct_ToggleComponent_Target_1.Length <= index ) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_1, index + 1);
            logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOff( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out)
        {
            Relay_In_9();
        }
    }
    
    /// <summary>
    /// Same one-slot target setup and Out follow-up as Relay_TurnOn_1, but calls Toggle.
    /// </summary>
    void Relay_Toggle_1()
    {
        {
            int index = 0;
            if ( logic_uScriptAct_ToggleComponent_Target_1.Length <= index ) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_1, index + 1);
            logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Toggle( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out)
        {
            Relay_In_9();
        }
    }
    
    /// <summary>
    /// RenderAllEnable's Out always turns NavMeshAgent on, not off or toggled.
    /// </summary>
    void Relay_Out_3()
    {
        Relay_TurnOn_1();
    }
    
    void Relay_In_3()
    {
        logic_RenderAllEnable_RenderAllEnable_3.In();
    }
    
    /// <summary>
    /// Starts iteration over List_4 and sets Driven_4, so that Update keeps calling Relay_Driven_4.
    /// The value returned by In is copied to local_7_System_String before Relay_In_5 reads it, and
    /// Relay_In_5 runs only when the node reports Iteration.
    /// </summary>
    void Relay_In_4()
    {
        logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_4.In(logic_uScriptAct_ForEachListStringAuto_List_4, out logic_uScriptAct_ForEachListStringAuto_Value_4, out logic_uScriptAct_ForEachListStringAuto_currentIndex_4);
        logic_uScriptAct_ForEachListStringAuto_Driven_4 = true;
        local_7_System_String = (System.String)(logic_uScriptAct_ForEachListStringAuto_Value_4);
        if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_4.Iteration == true )
        {
            Relay_In_5();
        }
    }
    
    /// <summary>
    /// Called from Update. Driven overwrites Value and currentIndex and returns whether iteration
    /// continues. When it returns false, nothing else runs and the stored false stops further
    /// polling.
    /// </summary>
    void Relay_Driven_4()
    {
        logic_uScriptAct_ForEachListStringAuto_Driven_4 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_4.Driven(out logic_uScriptAct_ForEachListStringAuto_Value_4, out logic_uScriptAct_ForEachListStringAuto_currentIndex_4);
        if(logic_uScriptAct_ForEachListStringAuto_Driven_4)
        {
            local_7_System_String = (System.String)(logic_uScriptAct_ForEachListStringAuto_Value_4);
            if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_4.Iteration == true )
            {
                Relay_In_5();
            }
        }
    }
    
    void Relay_Out_5()
    {
    }
    
    /// <summary>
    /// Reads the action name from local_7_System_String, so it must run after Relay_In_4 or
    /// Relay_Driven_4 has stored it. The target array is kept at one slot holding
    /// owner_Connection_6.
    /// </summary>
    void Relay_In_5()
    {
        logic_Action1FalseState_ActionName_5 = (System.String)(System.String)local_7_System_String;
        {
            int index = 0;
            if ( logic_Action1FalseState_Target_5.Length <= index ) System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1FalseState_Target_5, index + 1);
            logic_Action1FalseState_Target_5[index++] = owner_Connection_6;
        }
        logic_Action1FalseState_Action1FalseState_5.In(logic_Action1FalseState_ActionName_5, logic_Action1FalseState_Target_5);
    }
    
    void Relay_OnOut_8()
    {
    }
    
    void Relay_OffOut_8()
    {
    }
    
    void Relay_ToggleOut_8()
    {
    }
    
    /// <summary>
    /// Copies local_10_UnityEngine_GameObjectArray into Target_8, resizing only when the lengths
    /// differ. Example: with 3 children and a 2-slot target, the target is resized to 3 and all 3
    /// are copied. Since index starts at 0, the copy always fills the whole target. When TurnOn
    /// reports Out, ShadowClientController is turned on for the same children.
    /// </summary>
    void Relay_TurnOn_8()
    {
        {
            System.Array array = (System.Array)local_10_UnityEngine_GameObjectArray;
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_8.Length != index + array.Length) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, index + array.Length);
            System.Array.Copy(array, 0, (System.Array)(logic_uScriptAct_ToggleComponent_Target_8), index, array.Length);
            index += array.Length;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out)
        {
            Relay_TurnOn_24();
        }
    }
    
    /// <summary>
    /// Same child-array copy as Relay_TurnOn_8, calling TurnOff; its Out leads to Relay_TurnOn_24,
    /// as in Relay_TurnOn_8.
    /// </summary>
    void Relay_TurnOff_8()
    {
        {
            System.Array array = (System.Array)local_10_UnityEngine_GameObjectArray;
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_8.Length != index + array.Length) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, index + array.Length);
            System.Array.Copy(array, 0, (System.Array)(logic_uScriptAct_ToggleComponent_Target_8), index, array.Length);
            index += array.Length;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out)
        {
            Relay_TurnOn_24();
        }
    }
    
    /// <summary>
    /// Same child-array copy as Relay_TurnOn_8, calling Toggle; its Out leads to Relay_TurnOn_24.
    /// </summary>
    void Relay_Toggle_8()
    {
        {
            System.Array array = (System.Array)local_10_UnityEngine_GameObjectArray;
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_8.Length != index + array.Length) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, index + array.Length);
            System.Array.Copy(array, 0, (System.Array)(logic_uScriptAct_ToggleComponent_Target_8), index, array.Length);
            index += array.Length;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out)
        {
            Relay_TurnOn_24();
        }
    }
    
    /// <summary>
    /// Targets owner_Connection_2, the object whose NavMeshAgent was just turned on. The child
    /// array is stored before either branch runs, because Relay_TurnOn_8 and Relay_TurnOn_24 read
    /// it from the shared field. Both flags are read first and checked separately: Out starts the
    /// action iteration in Relay_In_4, then ChildrenFound starts the Projector toggle, so the
    /// iteration starts first and does not depend on ChildrenFound.
    /// </summary>
    void Relay_In_9()
    {
        logic_uScriptAct_GetAllChildren_Target_9 = (UnityEngine.GameObject)owner_Connection_2;
        logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.In(logic_uScriptAct_GetAllChildren_Target_9, logic_uScriptAct_GetAllChildren_recursive_9, out logic_uScriptAct_GetAllChildren_FirstChild_9, out logic_uScriptAct_GetAllChildren_Children_9, out logic_uScriptAct_GetAllChildren_ChildrenCount_9);
        local_10_UnityEngine_GameObjectArray = (UnityEngine.GameObject[])(logic_uScriptAct_GetAllChildren_Children_9);
        bool childrenOut = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.Out;
        bool childrenFound = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.ChildrenFound;
        if (true == childrenOut)
        {
            Relay_In_4();
        }
        if (true == childrenFound)
        {
            Relay_TurnOn_8();
        }
    }
    
    void Relay_OnOut_24()
    {
    }
    
    void Relay_OffOut_24()
    {
    }
    
    void Relay_ToggleOut_24()
    {
    }
    
    /// <summary>
    /// Rebuilds Target_24 from the shared child array the same way Relay_TurnOn_8 does, so both
    /// toggles act on the same children; nothing follows this call.
    /// </summary>
    void Relay_TurnOn_24()
    {
        {
            System.Array array = (System.Array)local_10_UnityEngine_GameObjectArray;
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_24.Length != index + array.Length) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_24, index + array.Length);
            System.Array.Copy(array, 0, (System.Array)(logic_uScriptAct_ToggleComponent_Target_24), index, array.Length);
            index += array.Length;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.TurnOn( logic_uScriptAct_ToggleComponent_Target_24, logic_uScriptAct_ToggleComponent_ComponentName_24 );
    }
    
    /// <summary>
    /// Same child-array copy as Relay_TurnOn_24, calling TurnOff.
    /// </summary>
    void Relay_TurnOff_24()
    {
        {
            System.Array array = (System.Array)local_10_UnityEngine_GameObjectArray;
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_24.Length != index + array.Length) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_24, index + array.Length);
            System.Array.Copy(array, 0, (System.Array)(logic_uScriptAct_ToggleComponent_Target_24), index, array.Length);
            index += array.Length;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.TurnOff( logic_uScriptAct_ToggleComponent_Target_24, logic_uScriptAct_ToggleComponent_ComponentName_24 );
    }
    
    /// <summary>
    /// Same child-array copy as Relay_TurnOn_24, calling Toggle.
    /// </summary>
    void Relay_Toggle_24()
    {
        {
            System.Array array = (System.Array)local_10_UnityEngine_GameObjectArray;
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_24.Length != index + array.Length) System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_24, index + array.Length);
            System.Array.Copy(array, 0, (System.Array)(logic_uScriptAct_ToggleComponent_Target_24), index, array.Length);
            index += array.Length;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.Toggle( logic_uScriptAct_ToggleComponent_Target_24, logic_uScriptAct_ToggleComponent_ComponentName_24 );
    }
}
