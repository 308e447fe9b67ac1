/*
 * Switches a host object from a blocked state into a run. When the graph-events node raises
 * uScriptEnable, the graph turns off the NavMeshObstacle on the gate that the owner's
 * RunToPointHelper_Component holds. It then turns on the owner's own NavMeshAgent, and if that
 * succeeds it starts iterating over a list of action names. Update keeps stepping that iteration
 * through Relay_Driven_2 for as long as the iterator reports it is still driven. At each step, an
 * Immediate signal sends "Action4" to Action1TrueState, and that node's Out sets the Animator
 * integer RunInt to 3, while an Iteration signal sends the current entry to Action1FalseState.
 * WolfScaredBoulder_Component forwards Unity's lifecycle messages into this graph, calling Awake
 * before SetParent so that every handler is wired before the owner is set.
 */
using System;
using UnityEngine;


[System.Serializable] [NodePath("Graphs")] [FriendlyNameAttribute  ("Untitled", "")]
public class WolfScaredBoulder : uScriptLogic
{
   /// <summary>
   /// Host object received through SetParent; SyncUnityHooks copies it back into owner_Connection_4
   /// whenever the owner is null or events are not yet registered.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Start and OnEnable set this to true and OnDisable sets it to false. While it is false,
   /// SyncUnityHooks re-points the owner, and the gate relays overwrite the previous NavBlockGate
   /// value unconditionally.
   /// </summary>
   private  bool m_RegisteredForEvents = false;
   /// <summary>
   /// Object that every node acts on, except the NavMeshObstacle toggle, which targets the gate
   /// instead; it stays null until SetParent runs.
   /// </summary>
   GameObject owner_Connection_4 = default(GameObject);
   /// <summary>
   /// Receives the current list entry and its index from the iterator's In and Driven calls.
   /// </summary>
   string logic_uScriptAct_ForEachListStringAuto_Value_2;
   int logic_uScriptAct_ForEachListStringAuto_currentIndex_2;
   /// <summary>
   /// Set to true right after Relay_In_2 starts the iteration, then replaced by each Driven call's
   /// return value, so Update stops stepping once Driven returns false.
   /// </summary>
   bool logic_uScriptAct_ForEachListStringAuto_Driven_2 = false;
   uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_1 = new uScript_GraphEvents();
   /// <summary>
   /// Copy of the current list entry; Relay_In_3 reads it as the action name, so it has to be
   /// written before Relay_In_3 is called, which both In and Driven do.
   /// </summary>
   System.String local_5_System_String = "";
   bool logic_uScriptAct_ForEachListStringAuto_Done_2 = true;
   Action1TrueState logic_Action1TrueState_Action1TrueState_0 = new Action1TrueState();
   /// <summary>
   /// Fixed action name that Relay_In_0 sends to Action1TrueState on every Immediate signal,
   /// whatever entry the iterator is on.
   /// </summary>
   string logic_Action1TrueState_ActionName_0 = "Action4";
   /// <summary>
   /// Each target array starts empty; its relay grows it to one slot on first use and overwrites
   /// that slot on every later call.
   /// </summary>
   UnityEngine.GameObject[] logic_Action1TrueState_Target_0 = {};
   uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2 = new uScriptAct_ForEachListStringAuto( );
   /// <summary>
   /// Names are visited in this order, so Action5 comes before Action3; "Action4" is not in the
   /// list and reaches Action1TrueState only through Relay_In_0.
   /// </summary>
   System.String[] logic_uScriptAct_ForEachListStringAuto_List_2 = {"Action1", "Action2", "Action5", "Action3", "Action6", "Action7", "Action8"};
   /// <summary>
   /// The relays read Immediate and Iteration from the node's own properties, not from these two
   /// fields.
   /// </summary>
   bool logic_uScriptAct_ForEachListStringAuto_Immediate_2 = (bool)true;
   bool logic_uScriptAct_ForEachListStringAuto_Iteration_2 = (bool)true;
   Action1FalseState logic_Action1FalseState_Action1FalseState_3 = new Action1FalseState();
   /// <summary>
   /// Overwritten from local_5_System_String on every call to Relay_In_3 before it is used.
   /// </summary>
   string logic_Action1FalseState_ActionName_3 = "";
   UnityEngine.GameObject[] logic_Action1FalseState_Target_3 = {};
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6 = new uScriptAct_ToggleComponent( );
   UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_6 = {};
   /// <summary>
   /// Component type name switched on the owner by node 6.
   /// </summary>
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_6 = {"NavMeshAgent"};
   bool logic_uScriptAct_ToggleComponent_Out_6 = true;
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
   UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = {};
   /// <summary>
   /// Component type name switched on the gate object by node 8.
   /// </summary>
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_8 = {"NavMeshObstacle"};
   bool logic_uScriptAct_ToggleComponent_Out_8 = true;
   uScriptAct_AnimatorSetParameterInt logic_uScriptAct_AnimatorSetParameterInt_uScriptAct_AnimatorSetParameterInt_21 = new uScriptAct_AnimatorSetParameterInt( );
   UnityEngine.GameObject[] logic_uScriptAct_AnimatorSetParameterInt_Target_21 = {};
   System.String logic_uScriptAct_AnimatorSetParameterInt_Name_21 = "RunInt";
   /// <summary>
   /// Integer written to the Animator parameter RunInt each time Relay_In_21 runs.
   /// </summary>
   System.Int32 logic_uScriptAct_AnimatorSetParameterInt_Value_21 = (int)3;
   bool logic_uScriptAct_AnimatorSetParameterInt_Out_21 = true;
   //External Properties
   UnityEngine.GameObject property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 = default(UnityEngine.GameObject);
   /// <summary>
   /// Refreshed by the three gate relays when the fetched gate differs from it or when events are
   /// not registered; the shown code does not read it anywhere else.
   /// </summary>
   UnityEngine.GameObject property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous;    //whether its external or not, need to track the previous value to detect changes
   
   #region Properties
   /// <summary>
   /// Looks up RunToPointHelper_Component on the owner at each call and returns its NavBlockGate;
   /// it returns null when the owner is null or has no such component, and that null is then handed
   /// to the NavMeshObstacle toggle as its target.
   /// </summary>
   UnityEngine.GameObject property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh()
   {
      
      RunToPointHelper_Component cachedComponent = null;
      if( owner_Connection_4 != null )
      {
         cachedComponent = owner_Connection_4.GetComponent<RunToPointHelper_Component>();
      }
      if( null != cachedComponent )
      {
         return cachedComponent.NavBlockGate;
      }
      
      return null;
   }
   /// <summary>
   /// Writes the cached gate field back into the owner's RunToPointHelper_Component; it does
   /// nothing when the owner or that component is missing.
   /// </summary>
   void property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Set_Refresh()
   {
      RunToPointHelper_Component cachedComponent = null;
      if( owner_Connection_4 != null )
      {
         cachedComponent = owner_Connection_4.GetComponent<RunToPointHelper_Component>();
      }
      if( null != cachedComponent )
      {
         cachedComponent.NavBlockGate = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7;
      }
   }
   
   #endregion
   
   #region uScript Support Code
   #region Unity Hooks
   /// <summary>
   /// Called from Start while m_RegisteredForEvents is still false, so the owner is always reset to
   /// parentGameObject at that point.
   /// </summary>
   void SyncUnityHooks()
   {
      SyncEventListeners();
      
      // Only re-points the owner when it is null or events are not registered, so an owner that is
      // already set stays put between enables.
      if( null == owner_Connection_4 || m_RegisteredForEvents == false )
      {
         owner_Connection_4 = parentGameObject;
      }
   }
   /// <summary>
   /// Used by OnEnable; it only syncs listeners and leaves the owner unchanged.
   /// </summary>
   void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }
   #region Event Handler
   void SyncEventListeners()
   {
   }
   void UnregisterEventListeners()
   {
   }
   #endregion
   #endregion
   #endregion
   
   #region uScriptLogic Overrides
   /// <summary>
   /// Passes the host object to every node and sets the owner straight away, so relays that fire
   /// before Start already have a target.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject=g;
      logic_Action1TrueState_Action1TrueState_0.SetParent(g);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.SetParent(g);
      logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.SetParent(g);
      logic_Action1FalseState_Action1FalseState_3.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
      logic_uScriptAct_AnimatorSetParameterInt_uScriptAct_AnimatorSetParameterInt_21.SetParent(g);
      {
         owner_Connection_4 = parentGameObject;
      }
   }
   /// <summary>
   /// Only the two state nodes get an Awake call. The handler subscriptions here are what join each
   /// node's output events to the Relay methods, so they must run before any node can fire.
   /// </summary>
   public void Awake()
   {
      logic_Action1TrueState_Action1TrueState_0.Awake();
      logic_Action1FalseState_Action1FalseState_3.Awake();
      logic_Action1TrueState_Action1TrueState_0.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_1);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_1);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_1);
      logic_Action1FalseState_Action1FalseState_3.Out += new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_3);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_6);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_6);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_6);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
   }
   /// <summary>
   /// SyncUnityHooks runs before the flag is set, so its owner reset takes effect on this first
   /// call.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      logic_Action1TrueState_Action1TrueState_0.Start();
      logic_Action1FalseState_Action1FalseState_3.Start();
   }
   /// <summary>
   /// The graph-events node is enabled after the flag is set to true; the chain started by
   /// uScriptEnable therefore runs with events marked as registered.
   /// </summary>
   public void OnEnable()
   {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_Action1TrueState_Action1TrueState_0.OnEnable();
      logic_uScript_GraphEvents_uScript_GraphEvents_1.OnEnable();
      logic_Action1FalseState_Action1FalseState_3.OnEnable();
   }
   /// <summary>
   /// The flag is cleared last, after the nodes have been disabled.
   /// </summary>
   public void OnDisable()
   {
      logic_Action1TrueState_Action1TrueState_0.OnDisable();
      logic_uScript_GraphEvents_uScript_GraphEvents_1.OnDisable();
      logic_Action1FalseState_Action1FalseState_3.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   /// <summary>
   /// Per-frame entry point: the state nodes update first, and then the iterator takes one step if
   /// it is still driven.
   /// </summary>
   public void Update()
   {
      SyncEventListeners();
      logic_Action1TrueState_Action1TrueState_0.Update();
      logic_Action1FalseState_Action1FalseState_3.Update();
      // This flag is what turns the iteration started in Relay_In_2 into one Driven step per frame
      // instead of a single burst.
      if (logic_uScriptAct_ForEachListStringAuto_Driven_2)
      {
         Relay_Driven_2();
      }
   }
   /// <summary>
   /// Detaching with fresh delegate instances works because delegate equality compares the target
   /// and the method, so each one removes the handler that Awake added.
   /// </summary>
   public void OnDestroy()
   {
      logic_Action1TrueState_Action1TrueState_0.OnDestroy();
      logic_uScript_GraphEvents_uScript_GraphEvents_1.OnDestroy();
      logic_Action1FalseState_Action1FalseState_3.OnDestroy();
      logic_Action1TrueState_Action1TrueState_0.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_1);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_1);
      logic_uScript_GraphEvents_uScript_GraphEvents_1.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_1);
      logic_Action1FalseState_Action1FalseState_3.Out -= new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_3);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_6);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_6);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_6);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
   }
   #endregion
   /// uScript Generated Code - Do not modify below this line
   #region Events
   void Action1TrueState_Out_0(System.Object o, Action1TrueState.LogicEventArgs e)
   {
      Relay_Out_0();
   }
   void uScript_GraphEvents_uScriptEnable_1(System.Object o, System.EventArgs e)
   {
      Relay_uScriptEnable_1();
   }
   void uScript_GraphEvents_uScriptDisable_1(System.Object o, System.EventArgs e)
   {
      Relay_uScriptDisable_1();
   }
   void uScript_GraphEvents_uScriptDestroy_1(System.Object o, System.EventArgs e)
   {
      Relay_uScriptDestroy_1();
   }
   void Action1FalseState_Out_3(System.Object o, Action1FalseState.LogicEventArgs e)
   {
      Relay_Out_3();
   }
   void uScriptAct_ToggleComponent_OnOut_6(System.Object o, System.EventArgs e)
   {
      Relay_OnOut_6();
   }
   void uScriptAct_ToggleComponent_OffOut_6(System.Object o, System.EventArgs e)
   {
      Relay_OffOut_6();
   }
   void uScriptAct_ToggleComponent_ToggleOut_6(System.Object o, System.EventArgs e)
   {
      Relay_ToggleOut_6();
   }
   void uScriptAct_ToggleComponent_OnOut_8(System.Object o, System.EventArgs e)
   {
      Relay_OnOut_8();
   }
   void uScriptAct_ToggleComponent_OffOut_8(System.Object o, System.EventArgs e)
   {
      Relay_OffOut_8();
   }
   void uScriptAct_ToggleComponent_ToggleOut_8(System.Object o, System.EventArgs e)
   {
      Relay_ToggleOut_8();
   }
   #endregion
   #region Relays
   
   
   /// <summary>
   /// Fires after Action1TrueState reports Out, and chains on to the Animator parameter set.
   /// </summary>
   void Relay_Out_0()
   {
      Relay_In_21();
   }
   
   
   /// <summary>
   /// Places the owner in slot 0 and sends the fixed "Action4" name to Action1TrueState.
   /// </summary>
   void Relay_In_0()
   {
      int index = 0;
      // On the first call the array has length 0, which is not greater than index 0, so it is
      // resized to length 1; later calls reuse that slot.
      if (logic_Action1TrueState_Target_0.Length <= index)
      {
         System.Array.Resize< UnityEngine.GameObject >(ref logic_Action1TrueState_Target_0, index + 1);
      }
      logic_Action1TrueState_Target_0[index++] = owner_Connection_4;
      logic_Action1TrueState_Action1TrueState_0.In(logic_Action1TrueState_ActionName_0, logic_Action1TrueState_Target_0);
   }
   
   /// <summary>
   /// Entry of the whole chain: gate obstacle off, then owner agent on, then the iteration.
   /// </summary>
   void Relay_uScriptEnable_1()
   {
      Relay_TurnOff_8();
   }
   
   void Relay_uScriptDisable_1()
   {
      
   }
   
   void Relay_uScriptDestroy_1()
   {
      
   }
   
   
   /* In Event - 2 */
   void Relay_In_2()
   {
      // Starts the iterator over the seven names, storing its first value and index, and then
      // marks it as driven so that Update continues it.
      logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.In(logic_uScriptAct_ForEachListStringAuto_List_2, out logic_uScriptAct_ForEachListStringAuto_Value_2, out logic_uScriptAct_ForEachListStringAuto_currentIndex_2);
      logic_uScriptAct_ForEachListStringAuto_Driven_2 = true;
      // Copied before Relay_In_3 can run, so the action name it sends matches the entry just
      // produced.
      local_5_System_String = logic_uScriptAct_ForEachListStringAuto_Value_2;
      bool test_0 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Immediate;
      bool test_1 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Iteration;
      // Immediate and Iteration are checked independently, so a single step can run both state
      // nodes, Action1TrueState first.
      if ( test_0 == true )
      {
         Relay_In_0();
      }
      if ( test_1 == true )
      {
         Relay_In_3();
      }
   }
   
   
   
   /* Driven Event - 2 */
   void Relay_Driven_2()
   {
      // Each frame's step replaces the driven flag with the return value; when it returns false,
      // nothing in this step fires and Update stops calling this method. For example, a step that
      // yields "Action5" leads Relay_In_3 to send "Action5" with the owner as its target.
      logic_uScriptAct_ForEachListStringAuto_Driven_2 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Driven(out logic_uScriptAct_ForEachListStringAuto_Value_2, out logic_uScriptAct_ForEachListStringAuto_currentIndex_2);
      if ( logic_uScriptAct_ForEachListStringAuto_Driven_2 == true )
      {
         local_5_System_String = logic_uScriptAct_ForEachListStringAuto_Value_2;
         if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Immediate == true )
         {
            Relay_In_0();
         }
         if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_2.Iteration == true )
         {
            Relay_In_3();
         }
      }
   }
   
   
   void Relay_Out_3()
   {
      
   }
   
   /// <summary>
   /// Takes the current list entry as the action name and sends it to Action1FalseState, with the
   /// owner in slot 0.
   /// </summary>
   void Relay_In_3()
   {
      logic_Action1FalseState_ActionName_3 = local_5_System_String;
      int index = 0;
      if (logic_Action1FalseState_Target_3.Length <= index)
         System.Array.Resize(ref logic_Action1FalseState_Target_3, index + 1);
      logic_Action1FalseState_Target_3[index++] = owner_Connection_4;
      logic_Action1FalseState_Action1FalseState_3.In(logic_Action1FalseState_ActionName_3, logic_Action1FalseState_Target_3);
   }
   
   void Relay_OnOut_6()
   {
      
   }
   
   void Relay_OffOut_6()
   {
      
   }
   
   void Relay_ToggleOut_6()
   {
      
   }
   
   
   
   /// <summary>
   /// Enables the component named NavMeshAgent on the owner; only when the node's Out is true does
   /// the iteration start.
   /// </summary>
   void Relay_TurnOn_6()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_6.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_6, index + 1);
      logic_uScriptAct_ToggleComponent_Target_6[index++] = owner_Connection_4;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.TurnOn(logic_uScriptAct_ToggleComponent_Target_6, logic_uScriptAct_ToggleComponent_ComponentName_6);
      logic_uScriptAct_ToggleComponent_Out_6 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Out;
      // Out is read back from the node after the call, so a TurnOn that leaves Out false stops the
      // chain here.
      if ( logic_uScriptAct_ToggleComponent_Out_6 == true )
      {
         Relay_In_2();
      }
   }
   
   
   
   /// <summary>
   /// Disables the owner's NavMeshAgent and, on Out, also starts the iteration; the shown event
   /// wiring never calls it.
   /// </summary>
   void Relay_TurnOff_6()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_6.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_6, index + 1);
      logic_uScriptAct_ToggleComponent_Target_6[index++] = owner_Connection_4;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.TurnOff(logic_uScriptAct_ToggleComponent_Target_6, logic_uScriptAct_ToggleComponent_ComponentName_6);
      logic_uScriptAct_ToggleComponent_Out_6 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Out;
      if ( logic_uScriptAct_ToggleComponent_Out_6 == true )
      {
         Relay_In_2();
      }
   }
   
   
   
   /// <summary>
   /// Flips the owner's NavMeshAgent and, on Out, starts the iteration in the same way as the other
   /// two node-6 relays.
   /// </summary>
   void Relay_Toggle_6()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_6.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_6, index + 1);
      logic_uScriptAct_ToggleComponent_Target_6[index++] = owner_Connection_4;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Toggle(logic_uScriptAct_ToggleComponent_Target_6, logic_uScriptAct_ToggleComponent_ComponentName_6);
      logic_uScriptAct_ToggleComponent_Out_6 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_6.Out;
      if ( logic_uScriptAct_ToggleComponent_Out_6 == true )
      {
         Relay_In_2();
      }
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
   /// Enables NavMeshObstacle on the gate object; like the other node-8 relays, a true Out leads to
   /// turning the owner's agent on.
   /// </summary>
   void Relay_TurnOn_8()
   {
      int index = 0;
      // The gate is fetched again on every call, so a change to
      // RunToPointHelper_Component.NavBlockGate is picked up between calls.
      property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh();
      if ( property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous != property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 || m_RegisteredForEvents == false )
      {
         property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7;
      }
      if (logic_uScriptAct_ToggleComponent_Target_8.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + 1);
      // The target is fetched a second time rather than taken from the field, so both lookups must
      // resolve to the same gate for the tracked value to match what was toggled.
      logic_uScriptAct_ToggleComponent_Target_8[index++] = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh();
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
      logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
      // Whether this relay turns the obstacle on, off or toggles it, a true Out always continues
      // with Relay_TurnOn_6.
      if ( logic_uScriptAct_ToggleComponent_Out_8 == true )
      {
         Relay_TurnOn_6();
      }
   }
   
   
   
   /// <summary>
   /// Reached from the uScriptEnable relay; it disables NavMeshObstacle on the gate before the
   /// owner's NavMeshAgent is switched on.
   /// </summary>
   void Relay_TurnOff_8()
   {
      int index = 0;
      property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh();
      if ( property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous != property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 || m_RegisteredForEvents == false )
      {
         property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7;
      }
      if (logic_uScriptAct_ToggleComponent_Target_8.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + 1);
      logic_uScriptAct_ToggleComponent_Target_8[index++] = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh();
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
      logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
      // Only a true Out from the obstacle toggle lets the agent and the iteration go ahead.
      if ( logic_uScriptAct_ToggleComponent_Out_8 == true )
      {
         Relay_TurnOn_6();
      }
   }
   
   
   
   /// <summary>
   /// Flips NavMeshObstacle on the gate and, on Out, continues with Relay_TurnOn_6, as the other
   /// two node-8 relays do.
   /// </summary>
   void Relay_Toggle_8()
   {
      int index = 0;
      property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh();
      if ( property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous != property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7 || m_RegisteredForEvents == false )
      {
         property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_previous = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7;
      }
      if (logic_uScriptAct_ToggleComponent_Target_8.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + 1);
      logic_uScriptAct_ToggleComponent_Target_8[index++] = property_NavBlockGate_Detox_ScriptEditor_Parameter_NavBlockGate_7_Get_Refresh();
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
      logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
      if ( logic_uScriptAct_ToggleComponent_Out_8 == true )
      {
         Relay_TurnOn_6();
      }
   }
   
   
   
   /* In Event - 21 */
   void Relay_In_21()
   {
      // Puts the owner in slot 0 and writes 3 to its Animator parameter RunInt; this runs each
      // time Action1TrueState fires Out.
      int index = 0;
      if (logic_uScriptAct_AnimatorSetParameterInt_Target_21.Length <= index)
         System.Array.Resize(ref logic_uScriptAct_AnimatorSetParameterInt_Target_21, index + 1);
      logic_uScriptAct_AnimatorSetParameterInt_Target_21[index++] = owner_Connection_4;
      logic_uScriptAct_AnimatorSetParameterInt_uScriptAct_AnimatorSetParameterInt_21.In(logic_uScriptAct_AnimatorSetParameterInt_Target_21, logic_uScriptAct_AnimatorSetParameterInt_Name_21, logic_uScriptAct_AnimatorSetParameterInt_Value_21);
   }
   
   #endregion
}
/// <summary>
/// Component that owns one graph instance and forwards Awake, Start, OnEnable, OnDisable, Update
/// and OnDestroy to it.
/// </summary>
[UnityEngine.AddComponentMenu("uScript/Graphs/WolfScaredBoulder")]
public class WolfScaredBoulder_Component : uScriptCode
{
   /// <summary>
   /// Each component builds its own graph, so two hosts never share iterator or target state.
   /// </summary>
   public WolfScaredBoulder ExposedVariables = new WolfScaredBoulder();
   /// <summary>
   /// The graph's Awake runs before SetParent, so handlers are in place before the owner is set.
   /// </summary>
   private void Awake()
   {
      useGUILayout=false;
      ExposedVariables.Awake();
      ExposedVariables.SetParent( gameObject );
      // When the runtime's version string differs from the expected one, an error is logged, the
      // graph reference is cleared, and Debug.Break pauses the player in the editor.
      if ( uScript_MasterComponent.Version != "1.CMR" )
      {
         uScriptDebug.Log( "The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
         ExposedVariables = null;
         Debug.Break();
      }
   }
   private void Start()
   {
      ExposedVariables.Start();
   }
   private void OnEnable()
   {
      ExposedVariables.OnEnable();
   }
   private void OnDisable()
   {
      ExposedVariables.OnDisable();
   }
   private void Update()
   {
      ExposedVariables.Update();
   }
   private void OnDestroy()
   {
      ExposedVariables.OnDestroy();
   }
}
/// <summary>
/// Holds type names as one comma-separated string; nothing in the shown code reads it.
/// </summary>
public class uScriptUserTypes
{
   public string Types = @"UnityEngine.Playables.PlayableAsset, UnityEngine.Playables.PlayState, DRARITEC.EntitySystem.EntityIDs";
}
