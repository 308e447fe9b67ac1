/*
 * Runs a sequence of nested action graphs on the owner object whenever this graph is enabled. On
 * the graph-events node's uScriptEnable, a ForEachListStringAuto node starts over seven action
 * names. Its Immediate output runs Action1TrueState with the name Action1, and its Iteration
 * output runs Action1FalseState with the current list value. Update keeps calling the node's
 * Driven step while it returns true, so the walk continues in later frames. When Action1TrueState
 * reports Out, the NavMeshAgent component on the owner is turned on; lifecycle calls are forwarded
 * to both nested graphs and the events node.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[System.Serializable] [NodePath("Graphs")] [FriendlyName("Untitled", "")]
public class HarzAlarmedState: uScriptLogic
{
    /// <summary>
    /// Owner set by SetParent and copied into both owner connections, so the action graphs and the
    /// component toggle all target it.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// False until Start or OnEnable runs, and false again after OnDisable. While it is false,
    /// SyncUnityHooks reassigns both owner connections.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    //
    //Inputs
    //
    UnityEngine.GameObject owner_Connection_1 = default(UnityEngine.GameObject);
    /// <summary>
    /// Target of the NavMeshAgent toggle. owner_Connection_1 is the target of both action graphs.
    /// </summary>
    UnityEngine.GameObject owner_Connection_6 = default(UnityEngine.GameObject);
    /// <summary>
    /// Current string and index, written through out parameters by the ForEach node's In and Driven
    /// calls.
    /// </summary>
    string logic_uScriptAct_ForEachListStringAuto_Value_3 = default(string);
    int logic_uScriptAct_ForEachListStringAuto_currentIndex_3 = default(int);
    /// <summary>
    /// Latest value from the ForEach node; Relay_In_4 copies it into the Action1FalseState name.
    /// </summary>
    System.String local_5_System_String = string.Empty;
    /// <summary>
    /// Fixed name passed to Action1TrueState; no code here changes it.
    /// </summary>
    System.String logic_Action1TrueState_ActionName_2 = (System.String)"Action1";
    UnityEngine.GameObject[] logic_Action1TrueState_Target_2 = new UnityEngine.GameObject[] {};
    /// <summary>
    /// Action1 is not in this list; it is sent only through Action1TrueState.
    /// </summary>
    string[] logic_uScriptAct_ForEachListStringAuto_List_3 = new System.String[] {"Action2","Action3","Action4","Action5","Action6","Action7","Action8"};
    /// <summary>
    /// Overwritten from local_5_System_String each time Relay_In_4 runs, so its empty starting
    /// value is never sent.
    /// </summary>
    System.String logic_Action1FalseState_ActionName_4 = (System.String)"";
    UnityEngine.GameObject[] logic_Action1FalseState_Target_4 = new UnityEngine.GameObject[] {};
    UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_7 = new UnityEngine.GameObject[] {};
    /// <summary>
    /// Single component name used by every call on the component toggle node.
    /// </summary>
    System.String[] logic_uScriptAct_ToggleComponent_ComponentName_7 = new System.String[] {"NavMeshAgent"};
    
    //
    //Outputs
    //
    bool logic_uScriptAct_ForEachListStringAuto_Immediate_3 = (bool)true;
    bool logic_uScriptAct_ForEachListStringAuto_Done_3 = (bool)true;
    bool logic_uScriptAct_ForEachListStringAuto_Iteration_3 = (bool)true;
    /// <summary>
    /// Set true by Relay_In_3. While it is true, Update calls Relay_Driven_3 every frame; it
    /// becomes false once the node's Driven call returns false.
    /// </summary>
    bool logic_uScriptAct_ForEachListStringAuto_Driven_3 = (bool)false;
    bool logic_uScriptAct_ToggleComponent_Out_7 = (bool)true;
    
    //
    //Properties
    //
    private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents( );
    private Action1TrueState logic_Action1TrueState_Action1TrueState_2 = new Action1TrueState( );
    private uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3 = new uScriptAct_ForEachListStringAuto( );
    private Action1FalseState logic_Action1FalseState_Action1FalseState_4 = new Action1FalseState( );
    private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7 = new uScriptAct_ToggleComponent( );
    
    //
    //Functions
    //
    private void SyncUnityHooks()
    {
        this.SyncEventListeners( );
        
        // SetParent has already set both connections, so this reassignment only matters when one
        // is null or the flag is down.
        if ( null == this.owner_Connection_1 || !m_RegisteredForEvents )
        {
            this.owner_Connection_1 = parentGameObject;
        }
        if ( null == this.owner_Connection_6 || !m_RegisteredForEvents )
        {
            this.owner_Connection_6 = parentGameObject;
        }
    }
    
    private void RegisterForUnityHooks()
    {
        this.SyncEventListeners( );
        
    }
    
    private void SyncEventListeners()
    {
    }
    
    private void UnregisterEventListeners()
    {
    }
    
    public override void SetParent(UnityEngine.GameObject g) 
    {
        parentGameObject = g;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
        logic_Action1TrueState_Action1TrueState_2.SetParent(g);
        logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.SetParent(g);
        logic_Action1FalseState_Action1FalseState_4.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.SetParent(g);
        // Setting the connections here as well as at Start means relays that run before Start
        // still target the owner.
        owner_Connection_1 = parentGameObject;
        owner_Connection_6 = parentGameObject;
    }
    
    public void Awake()
    {
        // Nested graphs get Awake before their output events are hooked below.
        logic_Action1TrueState_Action1TrueState_2.Awake();
        logic_Action1FalseState_Action1FalseState_4.Awake();
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptEnable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDisable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDestroy_0);
        // Out from Action1TrueState leads to the NavMeshAgent toggle; Out from Action1FalseState
        // leads to an empty relay.
        logic_Action1TrueState_Action1TrueState_2.Out += new Action1TrueState.uScriptEventHandler(this.Action1TrueState_Out_2);
        logic_Action1FalseState_Action1FalseState_4.Out += new Action1FalseState.uScriptEventHandler(this.Action1FalseState_Out_4);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.OnOut += new System.EventHandler(this.uScriptAct_ToggleComponent_OnOut_7);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.OffOut += new System.EventHandler(this.uScriptAct_ToggleComponent_OffOut_7);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.ToggleOut += new System.EventHandler(this.uScriptAct_ToggleComponent_ToggleOut_7);
    }
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
        // Nested graphs start after this graph has set its owner connections and raised its flag.
        logic_Action1TrueState_Action1TrueState_2.Start();
        logic_Action1FalseState_Action1FalseState_4.Start();
    }
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
        logic_Action1TrueState_Action1TrueState_2.OnEnable();
        logic_Action1FalseState_Action1FalseState_4.OnEnable();
    }
    public void OnDisable()
    {
        // The events node and nested graphs are disabled before this graph lowers its flag.
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
        logic_Action1TrueState_Action1TrueState_2.OnDisable();
        logic_Action1FalseState_Action1FalseState_4.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    // Use this for updating Unity related hooks if scripting a game object and not a prefab.
    public void Update()  
    {
        SyncEventListeners();
        // Nested graphs update first; then the ForEach node advances if it is still driving.
        logic_Action1TrueState_Action1TrueState_2.Update();
        logic_Action1FalseState_Action1FalseState_4.Update();
        if (logic_uScriptAct_ForEachListStringAuto_Driven_3)
        {
            Relay_Driven_3();
        }
    }
    public void OnDestroy()
    {
        // Forwards destroy to the nested nodes, then removes every handler that Awake added.
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
        logic_Action1TrueState_Action1TrueState_2.OnDestroy();
        logic_Action1FalseState_Action1FalseState_4.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptEnable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDisable_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDestroy_0);
        logic_Action1TrueState_Action1TrueState_2.Out -= new Action1TrueState.uScriptEventHandler(this.Action1TrueState_Out_2);
        logic_Action1FalseState_Action1FalseState_4.Out -= new Action1FalseState.uScriptEventHandler(this.Action1FalseState_Out_4);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.OnOut -= new System.EventHandler(this.uScriptAct_ToggleComponent_OnOut_7);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.OffOut -= new System.EventHandler(this.uScriptAct_ToggleComponent_OffOut_7);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.ToggleOut -= new System.EventHandler(this.uScriptAct_ToggleComponent_ToggleOut_7);
    }
    void uScript_GraphEvents_uScriptEnable_0(object o, System.EventArgs e)
    {
        this.Relay_uScriptEnable_0();
    }
    void uScript_GraphEvents_uScriptDisable_0(object o, System.EventArgs e)
    {
        this.Relay_uScriptDisable_0();
    }
    void uScript_GraphEvents_uScriptDestroy_0(object o, System.EventArgs e)
    {
        this.Relay_uScriptDestroy_0();
    }
    void Action1TrueState_Out_2(object o, Action1TrueState.LogicEventArgs e)
    {
        this.Relay_Out_2();
    }
    void Action1FalseState_Out_4(object o, Action1FalseState.LogicEventArgs e)
    {
        this.Relay_Out_4();
    }
    void uScriptAct_ToggleComponent_OnOut_7(object o, System.EventArgs e)
    {
        this.Relay_OnOut_7();
    }
    void uScriptAct_ToggleComponent_OffOut_7(object o, System.EventArgs e)
    {
        this.Relay_OffOut_7();
    }
    void uScriptAct_ToggleComponent_ToggleOut_7(object o, System.EventArgs e)
    {
        this.Relay_ToggleOut_7();
    }
    void Relay_uScriptEnable_0()
    {
        // Enabling the graph starts the list walk; the disable and destroy relays do nothing.
        Relay_In_3();
    }
    
    void Relay_uScriptDisable_0()
    {
    }
    
    void Relay_uScriptDestroy_0()
    {
    }
    
    void Relay_Out_2()
    {
            // Turns the NavMeshAgent on for owner_Connection_6 each time Action1TrueState
            // finishes.
            Relay_TurnOn_7();
    }
    
    void Relay_In_2()
    {
        int index = 0;
        // The array grows from length 0 to 1 on the first call and is reused after that, with the
        // owner always in slot 0.
        if (logic_Action1TrueState_Target_2.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1TrueState_Target_2, index + 1); }
        logic_Action1TrueState_Target_2[index++] = this.owner_Connection_1;
        logic_Action1TrueState_Action1TrueState_2.In( logic_Action1TrueState_ActionName_2, logic_Action1TrueState_Target_2 );
    }
    
    void Relay_In_3()
    {
        // Starts the walk over the seven names and writes the first value and index out.
        logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.In( logic_uScriptAct_ForEachListStringAuto_List_3, out logic_uScriptAct_ForEachListStringAuto_Value_3, out logic_uScriptAct_ForEachListStringAuto_currentIndex_3 );
        // Set on every call, so Update calls Relay_Driven_3 from the next frame until Driven
        // returns false.
        logic_uScriptAct_ForEachListStringAuto_Driven_3 = true;
        this.local_5_System_String = logic_uScriptAct_ForEachListStringAuto_Value_3;
        bool test_1 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.Immediate;
        bool test_2 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.Iteration;
        // Both outputs are read before either relay runs. When both are true, Action1TrueState
        // runs with Action1 before Action1FalseState runs with the current value.
        if ( test_1 )
        {
            this.Relay_In_2();
        }
        if ( test_2 )
        {
            this.Relay_In_4();
        }
    }
    
    void Relay_Driven_3()
    {
        // Driven advances the node and reports whether the walk continues. Once it returns false,
        // the flag stays false and Update stops calling this.
        logic_uScriptAct_ForEachListStringAuto_Driven_3 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.Driven( out logic_uScriptAct_ForEachListStringAuto_Value_3, out logic_uScriptAct_ForEachListStringAuto_currentIndex_3 );
        if ( logic_uScriptAct_ForEachListStringAuto_Driven_3 )
        {
            this.local_5_System_String = logic_uScriptAct_ForEachListStringAuto_Value_3;
            if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.Immediate )
            {
                this.Relay_In_2();
            }
            if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_3.Iteration )
            {
                this.Relay_In_4();
            }
        }
    }
    
    void Relay_Out_4()
    {
    }
    
    void Relay_In_4()
    {
        // For example, if Driven yields Action3, Action1FalseState.In receives Action3 and a
        // one-slot array holding the owner.
        this.logic_Action1FalseState_ActionName_4 = (System.String)this.local_5_System_String;
        int index = 0;
        if (logic_Action1FalseState_Target_4.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1FalseState_Target_4, index + 1); }
        logic_Action1FalseState_Target_4[index++] = this.owner_Connection_1;
        logic_Action1FalseState_Action1FalseState_4.In( logic_Action1FalseState_ActionName_4, logic_Action1FalseState_Target_4 );
    }
    
    void Relay_OnOut_7()
    {
    }
    
    void Relay_OffOut_7()
    {
    }
    
    void Relay_ToggleOut_7()
    {
    }
    
    /// <summary>
    /// The TurnOn, TurnOff and Toggle relays share one pattern: the owner goes in slot 0 and
    /// NavMeshAgent is the component name. Only TurnOn is reached, from Relay_Out_2.
    /// </summary>
    void Relay_TurnOn_7()
    {
        int index = 0;
        if (logic_uScriptAct_ToggleComponent_Target_7.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_7, index + 1); }
        logic_uScriptAct_ToggleComponent_Target_7[index++] = this.owner_Connection_6;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.TurnOn( logic_uScriptAct_ToggleComponent_Target_7, logic_uScriptAct_ToggleComponent_ComponentName_7 );
    }
    
    void Relay_TurnOff_7()
    {
        int index = 0;
        if (logic_uScriptAct_ToggleComponent_Target_7.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_7, index + 1); }
        logic_uScriptAct_ToggleComponent_Target_7[index++] = this.owner_Connection_6;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.TurnOff( logic_uScriptAct_ToggleComponent_Target_7, logic_uScriptAct_ToggleComponent_ComponentName_7 );
    }
    
    void Relay_Toggle_7()
    {
        int index = 0;
        if (logic_uScriptAct_ToggleComponent_Target_7.Length <= index) { System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_7, index + 1); }
        logic_uScriptAct_ToggleComponent_Target_7[index++] = this.owner_Connection_6;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_7.Toggle( logic_uScriptAct_ToggleComponent_Target_7, logic_uScriptAct_ToggleComponent_ComponentName_7 );
    }
}
