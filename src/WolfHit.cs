/*
 * When the graph-events node raises its enable event, this graph turns on the owner's NavMeshAgent
 * through a toggle node. If that node reports Out, it starts stepping through a fixed list of
 * seven action names. On a step where the list node reports Immediate, Action1TrueState is sent
 * "Action1" for the owner. On each Iteration, Action1FalseState is sent the current list name for
 * the same owner. Relay_In_2 starts the list once, and Update then advances it every frame through
 * Relay_Driven_2 for as long as the node's Driven call returns true. Every node targets
 * owner_Connection_4, which SetParent binds, so SetParent must run before any relay.
 */
using System;
using UnityEngine;

[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[Serializable]
public class WolfHit : uScriptLogic
{
    /// <summary>
    /// The GameObject every node acts on. It is assigned from parentGameObject in SetParent, may be
    /// reassigned by SyncUnityHooks, and is copied into slot 0 of each target array before a node
    /// is called.
    /// </summary>
    private GameObject owner_Connection_4;
    /// <summary>
    /// Holds the list value of the current step. Relay_In_3 passes it to Action1FalseState as the
    /// action name, so it must be written before Relay_In_3 runs, as both of its callers do.
    /// </summary>
    private string local_5_System_String = string.Empty;
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Set true in Start and OnEnable and false in OnDisable. SyncUnityHooks reads it to decide
    /// whether to reset the owner.
    /// </summary>
    private bool m_RegisteredForEvents;
    private Action1TrueState logic_Action1TrueState_Action1TrueState_0 = new Action1TrueState();
    private string logic_Action1TrueState_ActionName_0 = "Action1";
    /// <summary>
    /// Starts empty. Relay_In_0 grows it to one element on first use, and later calls overwrite
    /// that one slot, so the node always receives exactly [owner].
    /// </summary>
    private GameObject[] logic_Action1TrueState_Target_0 = new GameObject[0] { };
    private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_1 = new uScript_GraphEvents();
    private uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2 = new uScriptAct_ForEachListStringAuto();
    /// <summary>
    /// The names handed one per step to Action1FalseState, in this order. "Action1" is not in the
    /// list; it goes to Action1TrueState through its own field.
    /// </summary>
    private string[] logic_uScriptAct_ForEachListStringAuto_List_2 = new string[7] { "Action5", "Action2", "Action4", "Action3", "Action6", "Action7", "Action8" };
    private bool logic_uScriptAct_ForEachListStringAuto_Immediate_2 = true;
    private bool logic_uScriptAct_ForEachListStringAuto_Done_2 = true;
    private bool logic_uScriptAct_ForEachListStringAuto_Iteration_2 = true;
    private string logic_uScriptAct_ForEachListStringAuto_Value_2;
    private int logic_uScriptAct_ForEachListStringAuto_currentIndex_2;
    /// <summary>
    /// Becomes true when Relay_In_2 starts the list and stays true until a Driven call returns
    /// false. While it is true, Update advances the list once per frame.
    /// </summary>
    private bool logic_uScriptAct_ForEachListStringAuto_Driven_2 = false;
    private Action1FalseState logic_Action1FalseState_Action1FalseState_3 = new Action1FalseState();
    private string logic_Action1FalseState_ActionName_3 = string.Empty;
    private GameObject[] logic_Action1FalseState_Target_3 = new GameObject[0] { };
    private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6 = new uScriptAct_ToggleComponent();
    private GameObject[] logic_uScriptAct_ToggleComponent_Target_6 = new GameObject[0] { };
    /// <summary>
    /// The component that TurnOn, TurnOff and Toggle switch on each target.
    /// </summary>
    private string[] logic_uScriptAct_ToggleComponent_ComponentName_6 = new string[1] { "NavMeshAgent" };
    private bool logic_uScriptAct_ToggleComponent_Out_6 = true;
    /// <summary>
    /// Resets the owner to the parent when the owner compares equal to null or events are not
    /// registered. Unity's overloaded == also makes a destroyed object compare equal to null. Start
    /// calls this before setting the flag, so whether the reset happens there depends on OnEnable
    /// having already run.
    /// </summary>
    private void SyncUnityHooks()
    {
        this.SyncEventListeners();
        if ((null == this.owner_Connection_4 || false == this.m_RegisteredForEvents))
        {
            this.owner_Connection_4 = parentGameObject;
        }
    }
    private void RegisterForUnityHooks()
    {
        this.SyncEventListeners();
    }
    private void SyncEventListeners()
    {
    }
    private void UnregisterEventListeners()
    {
    }
    /// <summary>
    /// Passes the parent to every node and binds the owner. The relays read owner_Connection_4, so
    /// it must be set before any event fires.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        this.parentGameObject = g;
        logic_Action1TrueState_Action1TrueState_0.SetParent(g);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.SetParent(g);
        logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.SetParent(g);
        logic_Action1FalseState_Action1FalseState_3.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.SetParent(g);
        this.owner_Connection_4 = this.parentGameObject;
    }
    public void Awake()
    {
        logic_Action1TrueState_Action1TrueState_0.Awake();
        logic_Action1FalseState_Action1FalseState_3.Awake();
        // Each handler attached here is removed in OnDestroy with a newly created delegate for the
        // same target and method. C# delegate removal matches such a delegate, so the pair stays
        // balanced.
        logic_Action1TrueState_Action1TrueState_0.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptEnable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDisable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDestroy_1);
        logic_Action1FalseState_Action1FalseState_3.Out += new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_3);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OnOut += new System.EventHandler(this.uScriptAct_ToggleComponent_OnOut_6);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OffOut += new System.EventHandler(this.uScriptAct_ToggleComponent_OffOut_6);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.ToggleOut += new System.EventHandler(this.uScriptAct_ToggleComponent_ToggleOut_6);
    }
    public void Start()
    {
        this.SyncUnityHooks();
        this.m_RegisteredForEvents = true;
        logic_Action1TrueState_Action1TrueState_0.Start();
        logic_Action1FalseState_Action1FalseState_3.Start();
    }
    public void OnEnable()
    {
        this.RegisterForUnityHooks();
        this.m_RegisteredForEvents = true;
        logic_Action1TrueState_Action1TrueState_0.OnEnable();
        logic_uScript_GraphEvents_uScript_GraphEvents_1.OnEnable();
        logic_Action1FalseState_Action1FalseState_3.OnEnable();
    }
    public void OnDisable()
    {
        logic_Action1TrueState_Action1TrueState_0.OnDisable();
        logic_uScript_GraphEvents_uScript_GraphEvents_1.OnDisable();
        logic_Action1FalseState_Action1FalseState_3.OnDisable();
        this.UnregisterEventListeners();
        this.m_RegisteredForEvents = false;
    }
    public void Update()
    {
        // The node updates run first. The list step follows, so any In call it makes happens after
        // both action nodes have updated this frame.
        this.SyncEventListeners();
        logic_Action1TrueState_Action1TrueState_0.Update();
        logic_Action1FalseState_Action1FalseState_3.Update();
        // Advances the list by one step per frame until Relay_Driven_2 clears the flag.
        if ((this.logic_uScriptAct_ForEachListStringAuto_Driven_2 == true))
        {
            this.Relay_Driven_2();
        }
    }
    public void OnDestroy()
    {
        logic_Action1TrueState_Action1TrueState_0.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_1.OnDestroy();
        logic_Action1FalseState_Action1FalseState_3.OnDestroy();
        logic_Action1TrueState_Action1TrueState_0.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptEnable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDisable_1);
        logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(this.uScript_GraphEvents_uScriptDestroy_1);
        logic_Action1FalseState_Action1FalseState_3.Out -= new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_3);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OnOut -= new System.EventHandler(this.uScriptAct_ToggleComponent_OnOut_6);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OffOut -= new System.EventHandler(this.uScriptAct_ToggleComponent_OffOut_6);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.ToggleOut -= new System.EventHandler(this.uScriptAct_ToggleComponent_ToggleOut_6);
    }
    void Action1TrueState_Out_0(object o, Action1TrueState.LogicEventArgs e)
    {
        this.Relay_Out_0();
    }
    void uScript_GraphEvents_uScriptEnable_1(object o, System.EventArgs e)
    {
        this.Relay_uScriptEnable_1();
    }
    void uScript_GraphEvents_uScriptDisable_1(object o, System.EventArgs e)
    {
        this.Relay_uScriptDisable_1();
    }
    void uScript_GraphEvents_uScriptDestroy_1(object o, System.EventArgs e)
    {
        this.Relay_uScriptDestroy_1();
    }
    void Action1FalseState_Out_3(object o, Action1FalseState.LogicEventArgs e)
    {
        this.Relay_Out_3();
    }
    void uScriptAct_ToggleComponent_OnOut_6(object o, System.EventArgs e)
    {
        this.Relay_OnOut_6();
    }
    void uScriptAct_ToggleComponent_OffOut_6(object o, System.EventArgs e)
    {
        this.Relay_OffOut_6();
    }
    void uScriptAct_ToggleComponent_ToggleOut_6(object o, System.EventArgs e)
    {
        this.Relay_ToggleOut_6();
    }
    /// <summary>
    /// This relay and the other empty relays below end their branches, so nothing further runs
    /// after those events.
    /// </summary>
    private void Relay_Out_0()
    {
    }
    /// <summary>
    /// Sends "Action1" and [owner] to Action1TrueState. If the target array is still empty, it is
    /// resized to length 1, and slot 0 is then overwritten with the current owner.
    /// </summary>
    private void Relay_In_0()
    {
        {
            int i = 0;
            if (this.logic_Action1TrueState_Target_0.Length <= 0)
            {
                Array.Resize(ref this.logic_Action1TrueState_Target_0, 1);
            }
            this.logic_Action1TrueState_Target_0[i++] = this.owner_Connection_4;
        }
        logic_Action1TrueState_Action1TrueState_0.In(this.logic_Action1TrueState_ActionName_0, this.logic_Action1TrueState_Target_0);
    }
    private void Relay_uScriptEnable_1()
    {
        this.Relay_TurnOn_6();
    }
    private void Relay_uScriptDisable_1()
    {
    }
    private void Relay_uScriptDestroy_1()
    {
    }
    private void Relay_In_2()
    {
        // Starts the list and receives the first value and index through out parameters.
        this.logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.In(this.logic_uScriptAct_ForEachListStringAuto_List_2, out logic_uScriptAct_ForEachListStringAuto_Value_2, out logic_uScriptAct_ForEachListStringAuto_currentIndex_2);
        // Set without checking the result, so Update will call Driven on the next frame even if
        // this call already covered the whole list.
        logic_uScriptAct_ForEachListStringAuto_Driven_2 = true;
        this.local_5_System_String = logic_uScriptAct_ForEachListStringAuto_Value_2;
        bool test_0 = false;
        bool test_1 = false;
        // Both flags are read from the node after the call and both may be true. Immediate is
        // handled first, so Action1TrueState receives its call before Action1FalseState receives
        // the current name.
        test_0 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Immediate;
        test_1 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Iteration;
        if (test_0 == true)
        {
            this.Relay_In_0();
        }

        if (test_1 == true)
        {
            this.Relay_In_3();
        }
    }
    private void Relay_Driven_2()
    {
        // Driven's return value replaces the flag. Once it returns false, this method does nothing
        // more and Update stops calling it.
        logic_uScriptAct_ForEachListStringAuto_Driven_2 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Driven(out logic_uScriptAct_ForEachListStringAuto_Value_2, out logic_uScriptAct_ForEachListStringAuto_currentIndex_2);
        if ((logic_uScriptAct_ForEachListStringAuto_Driven_2 == true))
        {
            this.local_5_System_String = logic_uScriptAct_ForEachListStringAuto_Value_2;
            bool test_0 = false;
            bool test_1 = false;
            test_0 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Immediate;
            test_1 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Iteration;
            if (test_0 == true)
            {
                this.Relay_In_0();
            }

            if (test_1 == true)
            {
                this.Relay_In_3();
            }
        }
    }
    private void Relay_Out_3()
    {
    }
    private void Relay_In_3()
    {
        // Copies the current step's name at call time. For example, on the first step local_5
        // holds whatever value In returned, and that value becomes the action name.
        this.logic_Action1FalseState_ActionName_3 = this.local_5_System_String;
        {
            int i = 0;
            if (this.logic_Action1FalseState_Target_3.Length <= 0)
            {
                Array.Resize(ref this.logic_Action1FalseState_Target_3, 1);
            }
            this.logic_Action1FalseState_Target_3[i++] = this.owner_Connection_4;
        }
        logic_Action1FalseState_Action1FalseState_3.In(this.logic_Action1FalseState_ActionName_3, this.logic_Action1FalseState_Target_3);
    }
    private void Relay_OnOut_6()
    {
    }
    private void Relay_OffOut_6()
    {
    }
    private void Relay_ToggleOut_6()
    {
    }
    /// <summary>
    /// Fills the shared target array with the owner and turns on NavMeshAgent there. If the node
    /// then reports Out, the list is started through Relay_In_2.
    /// </summary>
    private void Relay_TurnOn_6()
    {
        {
            int i = 0;
            if (this.logic_uScriptAct_ToggleComponent_Target_6.Length <= 0)
            {
                Array.Resize(ref this.logic_uScriptAct_ToggleComponent_Target_6, 1);
            }
            this.logic_uScriptAct_ToggleComponent_Target_6[i++] = this.owner_Connection_4;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.TurnOn(this.logic_uScriptAct_ToggleComponent_Target_6, this.logic_uScriptAct_ToggleComponent_ComponentName_6);
        bool test_0 = false;
        // Out is read from the node after the call. Only a true value continues the chain.
        test_0 = (bool)(logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Out);
        if (test_0 == true)
        {
            this.Relay_In_2();
        }

    }
    /// <summary>
    /// Works like Relay_TurnOn_6 but calls TurnOff. A true Out likewise starts the list through
    /// Relay_In_2.
    /// </summary>
    private void Relay_TurnOff_6()
    {
        {
            int i = 0;
            if (this.logic_uScriptAct_ToggleComponent_Target_6.Length <= 0)
            {
                Array.Resize(ref this.logic_uScriptAct_ToggleComponent_Target_6, 1);
            }
            this.logic_uScriptAct_ToggleComponent_Target_6[i++] = this.owner_Connection_4;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.TurnOff(this.logic_uScriptAct_ToggleComponent_Target_6, this.logic_uScriptAct_ToggleComponent_ComponentName_6);
        bool test_0 = false;
        test_0 = (bool)(logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Out);
        if (test_0 == true)
        {
            this.Relay_In_2();
        }

    }
    /// <summary>
    /// Works like Relay_TurnOn_6 but calls Toggle, using the same one-slot target array and
    /// component name.
    /// </summary>
    private void Relay_Toggle_6()
    {
        {
            int i = 0;
            if (this.logic_uScriptAct_ToggleComponent_Target_6.Length <= 0)
            {
                Array.Resize(ref this.logic_uScriptAct_ToggleComponent_Target_6, 1);
            }
            this.logic_uScriptAct_ToggleComponent_Target_6[i++] = this.owner_Connection_4;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Toggle(this.logic_uScriptAct_ToggleComponent_Target_6, this.logic_uScriptAct_ToggleComponent_ComponentName_6);
        bool test_0 = false;
        test_0 = (bool)(logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Out);
        if (test_0 == true)
        {
            this.Relay_In_2();
        }

    }
}
