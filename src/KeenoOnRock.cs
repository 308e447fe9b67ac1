/*
 * Runs a fixed chain of graph nodes that starts when the graph's enable event fires: it turns off
 * the component named "NavMeshAgent" on the parent object, then walks a list of seven action
 * names. Each entry reached through the walk's Iteration output is handed to Action1FalseState for
 * the parent. The walk's Immediate output runs a delay; once the delay is done, the chain reads
 * the TargetFlayKeeno object from the parent's TargetFlyHelper_Component, moves the parent to that
 * object's position, copies its rotation, and finally calls Action1TrueState with "Action2". The
 * steps pass data through shared fields: the locals carry the position, the rotation and the
 * current name between relays, and the two Driven flags let Update keep polling the delay and the
 * list walk across frames. Awake and SetParent are expected to run before the Unity lifecycle
 * calls, as the hosting component does, because Awake wires node events to the relay methods and
 * SetParent points every owner connection at the parent.
 */
using System;
[System.Serializable]
[NodePath("Graphs")]
[FriendlyNameAttribute("Untitled", "")]
public class KeenoOnRock : uScriptLogic
{
   /// <summary>
   /// The object handed to SetParent; every owner connection is reset to it there, and again in
   /// SyncUnityHooks while the graph is not registered for events.
   /// </summary>
   private UnityEngine.GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// False until Start or OnEnable sets it and false again after OnDisable; while it is false,
   /// SyncUnityHooks re-points all four owner connections at the parent even if they are already
   /// set, and Relay_In_1 always refreshes the previous TargetFlayKeeno value.
   /// </summary>
   private bool m_RegisteredForEvents = false;
   
   
   // Connections
   #region ConnectionVariables
      private UnityEngine.GameObject owner_Connection_6;
      /// <summary>
      /// Like owner_Connection_6 above, which is the object given to the move and rotation nodes in
      /// Relay_In_0 and Relay_In_3, this is set to the parent in SetParent; it is the single target
      /// of the three toggle relays.
      /// </summary>
      private UnityEngine.GameObject owner_Connection_7;
      /// <summary>
      /// Sole target handed to Action1TrueState in Relay_In_10.
      /// </summary>
      private UnityEngine.GameObject owner_Connection_11;
      /// <summary>
      /// Serves two steps: the TargetFlyHelper_Component is looked up on it, and it is the target
      /// handed to Action1FalseState.
      /// </summary>
      private UnityEngine.GameObject owner_Connection_12;
      
      /// <summary>
      /// Last value read from the helper's TargetFlayKeeno; it is null when owner_Connection_12 is
      /// null or has no helper component.
      /// </summary>
      private UnityEngine.GameObject property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13 = null;
      private UnityEngine.GameObject property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_previous = null;
   #endregion
   #region Parameters
      
      // Parameters
      private bool logic_uScriptAct_MoveToLocation_asOffset_0 = (bool) false;
      /// <summary>
      /// Re-read from the helper on every Relay_In_1 call, so a change to TargetFlayKeeno is picked
      /// up on the next pass through the chain.
      /// </summary>
      private UnityEngine.GameObject logic_uScriptAct_GetPositionAndRotation_Target_1;
      /// <summary>
      /// Passed to GetPositionAndRotation as its GetLocal argument.
      /// </summary>
      private bool logic_uScriptAct_GetPositionAndRotation_GetLocal_1 = (bool) false;
      /// <summary>
      /// Out parameters filled by GetPositionAndRotation.In; right after the call, Position and
      /// Rotation are copied into local_2 and local_4 for the move and rotate steps.
      /// </summary>
      private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_1;
      private UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_1;
      private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_1;
      private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_1;
      private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_1;
      private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_1;
      /// <summary>
      /// World space is passed to SetGameObjectRotationQ together with AsOffset false.
      /// </summary>
      private UnityEngine.Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3 = UnityEngine.Space.World;
      private bool logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3 = (bool) false;
      /// <summary>
      /// Never assigned in this class, so the delay node always receives 0 as its Duration.
      /// </summary>
      private float logic_uScriptAct_Delay_Duration_8;
      /// <summary>
      /// Set true by Relay_In_8 and Relay_Stop_8; while it is true, Update calls
      /// Relay_DrivenDelay_8 every frame, and it drops to false once DrivenDelay() returns false.
      /// </summary>
      private bool logic_uScriptAct_Delay_DrivenDelay_8;
      /// <summary>
      /// Current entry of the list walk; copied into local_16 after each In call and after each
      /// successful Driven call.
      /// </summary>
      private string logic_uScriptAct_ForEachListStringAuto_Value_14;
      /// <summary>
      /// Index output of the walk node, written by both In and Driven.
      /// </summary>
      private int logic_uScriptAct_ForEachListStringAuto_currentIndex_14 = 0;
      /// <summary>
      /// Set true by Relay_In_14; Update polls Relay_Driven_14 while it stays true, and each
      /// Driven() result decides whether polling goes on.
      /// </summary>
      private bool logic_uScriptAct_ForEachListStringAuto_Driven_14;
   #endregion
   #region Locals
		/// <summary>
		/// Carries the current action name from the list walk to Relay_In_15, which passes it to
		/// Action1FalseState.
		/// </summary>
		private System.String local_16_System_String= "";
		/// <summary>
		/// Position read from the TargetFlayKeeno object in Relay_In_1 and then used as the
		/// location in Relay_In_0.
		/// </summary>
		private UnityEngine.Vector3 local_2_UnityEngine_Vector3= new UnityEngine.Vector3((float)0, (float)0, (float)0);
		/// <summary>
		/// Rotation read in Relay_In_1 and applied in Relay_In_3; Relay_In_1 overwrites it before
		/// it calls Relay_In_0, which is the step that leads on to Relay_In_3.
		/// </summary>
		private UnityEngine.Quaternion local_4_UnityEngine_Quaternion= new UnityEngine.Quaternion((float)0,(float)0,(float)0,(float)0);
   #endregion
   #region Nodes
      //uScriptAct_MoveToLocation 0
      private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0 = new uScriptAct_MoveToLocation( );
      /// <summary>
      /// Starts empty; the first Relay_In_0 call grows it to one slot holding owner_Connection_6,
      /// and later calls overwrite that slot.
      /// </summary>
      private UnityEngine.GameObject[] logic_uScriptAct_MoveToLocation_targetArray_0 = new UnityEngine.GameObject[] {};
      private UnityEngine.Vector3 logic_uScriptAct_MoveToLocation_location_0 = default(UnityEngine.Vector3);
      /// <summary>
      /// Passed as totalTime to every In call on the move node.
      /// </summary>
      private float logic_uScriptAct_MoveToLocation_totalTime_0 = (float) 0.1;
      private bool logic_uScriptAct_MoveToLocation_Out_0 = true;
      private bool logic_uScriptAct_MoveToLocation_Cancelled_0 = true;
      
      //uScriptAct_GetPositionAndRotation 1
      private uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1 = new uScriptAct_GetPositionAndRotation( );
      private bool logic_uScriptAct_GetPositionAndRotation_Out_1 = true;
      
      //uScriptAct_SetGameObjectRotationQ 3
      private uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3 = new uScriptAct_SetGameObjectRotationQ( );
      /// <summary>
      /// Uses the same single-slot pattern as the move target array; Relay_In_3 fills it with
      /// owner_Connection_6.
      /// </summary>
      private UnityEngine.GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_3 = new UnityEngine.GameObject[] {};
      private UnityEngine.Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = default(UnityEngine.Quaternion);
      private bool logic_uScriptAct_SetGameObjectRotationQ_Out_3 = true;
      
      //uScript_GraphEvents 5
      private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_5 = new uScript_GraphEvents();
      
      //uScriptAct_Delay 8
      private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_8 = new uScriptAct_Delay( );
      private bool logic_uScriptAct_Delay_SingleFrame_8 = (bool)true;
      private bool logic_uScriptAct_Delay_Immediate_8 = (bool)true;
      private bool logic_uScriptAct_Delay_AfterDelay_8 = (bool)true;
      private bool logic_uScriptAct_Delay_Stopped_8 = (bool)true;
      
      //uScriptAct_ToggleComponent 9
      private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9 = new uScriptAct_ToggleComponent( );
      /// <summary>
      /// Grows to one slot holding owner_Connection_7 on the first toggle call.
      /// </summary>
      private UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_9 = new UnityEngine.GameObject[] {};
      /// <summary>
      /// The same one-name array goes to TurnOn, TurnOff and Toggle, so all three act on the
      /// component named NavMeshAgent.
      /// </summary>
      private string[] logic_uScriptAct_ToggleComponent_ComponentName_9 = new string[] {"NavMeshAgent"};
      private bool logic_uScriptAct_ToggleComponent_Out_9 = true;
      
      //Action1TrueState 10
      private Action1TrueState logic_Action1TrueState_Action1TrueState_10 = new Action1TrueState( );
      /// <summary>
      /// Fixed name given to Action1TrueState at the end of the move-and-rotate chain; it is not
      /// one of the seven names in the list walked below.
      /// </summary>
      private string logic_Action1TrueState_ActionName_10 = "Action2";
      private UnityEngine.GameObject[] logic_Action1TrueState_Target_10 = new UnityEngine.GameObject[]{};
      
      //uScriptAct_ForEachListStringAuto 14
      private uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14 = new uScriptAct_ForEachListStringAuto( );
      /// <summary>
      /// Seven names walked by the ForEach node; each name reached through the Iteration output is
      /// handed to Action1FalseState via local_16.
      /// </summary>
      private string[] logic_uScriptAct_ForEachListStringAuto_List_14 = new string[]{"Action1","Action3","Action4","Action5","Action6","Action7","Action8"};
      private bool logic_uScriptAct_ForEachListStringAuto_Immediate_14 = (bool)true;
      private bool logic_uScriptAct_ForEachListStringAuto_Done_14 = (bool)true;
      private bool logic_uScriptAct_ForEachListStringAuto_Iteration_14 = (bool)true;
      
      //Action1FalseState 15
      private Action1FalseState logic_Action1FalseState_Action1FalseState_15 = new Action1FalseState( );
      /// <summary>
      /// Overwritten with local_16 at the start of every Relay_In_15 call, before it is passed on.
      /// </summary>
      private string logic_Action1FalseState_ActionName_15 = "";
      private UnityEngine.GameObject[] logic_Action1FalseState_Target_15 = new UnityEngine.GameObject[]{};
   #endregion
   
   /// <summary>
   /// Reads TargetFlayKeeno from the TargetFlyHelper_Component on owner_Connection_12 and returns
   /// null when either that object or the component is missing; the casts to UnityEngine.Object
   /// make both checks use Unity's overloaded equality, so a destroyed object also counts as null.
   /// </summary>
   private UnityEngine.GameObject property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Get_Refresh ()
   {
      TargetFlyHelper_Component tempScript_13 = null;
      if( (UnityEngine.Object)owner_Connection_12 != (UnityEngine.Object) null)
      {      
         tempScript_13 = owner_Connection_12.GetComponent<TargetFlyHelper_Component>();
      }
      if((UnityEngine.Object)null != (UnityEngine.Object)tempScript_13)
      {
         return tempScript_13.TargetFlayKeeno;
      }
      return null;
   }
   
   /// <summary>
   /// Writes the cached field back to the helper's TargetFlayKeeno, using the same null checks as
   /// the getter; nothing is written when the owner or the component is absent.
   /// </summary>
   private void property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Set_Refresh ()
   {
      TargetFlyHelper_Component tempScript_13 = null;
      if( (UnityEngine.Object)owner_Connection_12 != (UnityEngine.Object) null)
      {      
         tempScript_13 = owner_Connection_12.GetComponent<TargetFlyHelper_Component>();
      }
      if((UnityEngine.Object)null != (UnityEngine.Object)tempScript_13)
      {
         tempScript_13.TargetFlayKeeno = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13;
      }
   }
   
   /// <summary>
   /// Called from Start. It points each owner connection at the parent when the connection is null
   /// or the graph is not yet registered. In Unity's usual order OnEnable has already set the flag
   /// by this point, so only null connections are replaced here.
   /// </summary>
   private void SyncUnityHooks()
   {
      SyncEventListeners();
      if( (UnityEngine.Object)null == (UnityEngine.Object)owner_Connection_6 || m_RegisteredForEvents == false )
      {
         owner_Connection_6 = parentGameObject;
      }
      if( (UnityEngine.Object)null == (UnityEngine.Object)owner_Connection_7 || m_RegisteredForEvents == false )
      {
         owner_Connection_7 = parentGameObject;
      }
      if( (UnityEngine.Object)null == (UnityEngine.Object)owner_Connection_11 || m_RegisteredForEvents == false )
      {
         owner_Connection_11 = parentGameObject;
      }
      if( (UnityEngine.Object)null == (UnityEngine.Object)owner_Connection_12 || m_RegisteredForEvents == false )
      {
         owner_Connection_12 = parentGameObject;
      }
   }
   
   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }
   /// <summary>
   /// Empty: this graph listens for no Unity events of its own, so the calls from Update,
   /// RegisterForUnityHooks and SyncUnityHooks do nothing.
   /// </summary>
   private void SyncEventListeners()
   {
   }
   private void UnregisterEventListeners()
   {
   }
   
   #region Housekeeping
      /// <summary>
      /// Must run before any relay fires, because the relays read the owner connections set here;
      /// every node receives the same parent.
      /// </summary>
      public override void SetParent(UnityEngine.GameObject g) 
      {
         parentGameObject = g;
         logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.SetParent(g);
         logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.SetParent(g);
         logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.SetParent(g);
         logic_uScript_GraphEvents_uScript_GraphEvents_5.SetParent(g);
         logic_uScriptAct_Delay_uScriptAct_Delay_8.SetParent(g);
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.SetParent(g);
         logic_Action1TrueState_Action1TrueState_10.SetParent(g);
         logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.SetParent(g);
         logic_Action1FalseState_Action1FalseState_15.SetParent(g);
         owner_Connection_6 = parentGameObject;
         owner_Connection_7 = parentGameObject;
         owner_Connection_11 = parentGameObject;
         owner_Connection_12 = parentGameObject;
      }
   #endregion
   
   /// <summary>
   /// Connects node events to the handlers below, and each handler forwards to its Relay method;
   /// the two state nodes get their own Awake call first.
   /// </summary>
   public void Awake()
   {
      logic_Action1TrueState_Action1TrueState_10.Awake();
      logic_Action1FalseState_Action1FalseState_15.Awake();
      logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished += new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
      // Of the wired events, this is the only one whose relay starts anything: its handler begins
      // the chain through Relay_TurnOff_9, and the other relays are empty.
      logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
      logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
      logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
      logic_Action1TrueState_Action1TrueState_10.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
      logic_Action1FalseState_Action1FalseState_15.Out += new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_15);
   }
   #region Events
      
      /// <summary>
      /// SyncUnityHooks runs before the flag is set, so its re-point check sees the flag as
      /// OnEnable or OnDisable last left it.
      /// </summary>
      public void Start()
      {
         SyncUnityHooks();
         m_RegisteredForEvents = true;
         logic_Action1TrueState_Action1TrueState_10.Start();
         logic_Action1FalseState_Action1FalseState_15.Start();
      }
      
      /// <summary>
      /// The flag is set before the graph-events node gets OnEnable, so any relay that the node
      /// triggers from here sees the graph as registered.
      /// </summary>
      public void OnEnable()
      {
         RegisterForUnityHooks();
         m_RegisteredForEvents = true;
         logic_uScript_GraphEvents_uScript_GraphEvents_5.OnEnable();
         logic_Action1TrueState_Action1TrueState_10.OnEnable();
         logic_Action1FalseState_Action1FalseState_15.OnEnable();
      }
      
      /// <summary>
      /// The flag is cleared last, so a later SyncUnityHooks or Relay_In_1 call treats the graph as
      /// unregistered.
      /// </summary>
      public void OnDisable()
      {
         logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDisable();
         logic_Action1TrueState_Action1TrueState_10.OnDisable();
         logic_Action1FalseState_Action1FalseState_15.OnDisable();
         UnregisterEventListeners();
         m_RegisteredForEvents = false;
      }
      
      /// <summary>
      /// Per frame, the move node is updated first, then the two state nodes; after that the delay
      /// and the list walk are polled only while their Driven flags are true, and a relay started
      /// here can run the rest of the chain within this frame.
      /// </summary>
      public void Update()
      {
         SyncEventListeners();
         logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Update();
         logic_Action1TrueState_Action1TrueState_10.Update();
         logic_Action1FalseState_Action1FalseState_15.Update();
         if(logic_uScriptAct_Delay_DrivenDelay_8)
         {
            Relay_DrivenDelay_8();
         }
         if(logic_uScriptAct_ForEachListStringAuto_Driven_14)
         {
            Relay_Driven_14();
         }
      }
      
      public void OnDestroy()
      {
         logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDestroy();
         logic_Action1TrueState_Action1TrueState_10.OnDestroy();
         logic_Action1FalseState_Action1FalseState_15.OnDestroy();
         // Removing with new delegate instances works because delegates compare equal by target
         // and method, so each handler added in Awake is detached.
         logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished -= new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
         logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
         logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
         logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
         logic_Action1TrueState_Action1TrueState_10.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
         logic_Action1FalseState_Action1FalseState_15.Out -= new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_15);
      }
   #endregion
   
   #region Event Handlers
      private void uScriptAct_MoveToLocation_Finished_0(object o, System.EventArgs e)
      {
         Relay_Finished_0();
      }
      private void uScript_GraphEvents_uScriptEnable_5(object o, System.EventArgs e)
      {
         Relay_uScriptEnable_5();
      }
      private void uScript_GraphEvents_uScriptDisable_5(object o, System.EventArgs e)
      {
         Relay_uScriptDisable_5();
      }
      private void uScript_GraphEvents_uScriptDestroy_5(object o, System.EventArgs e)
      {
         Relay_uScriptDestroy_5();
      }
      private void uScriptAct_ToggleComponent_OnOut_9(object o, System.EventArgs e)
      {
         Relay_OnOut_9();
      }
      private void uScriptAct_ToggleComponent_OffOut_9(object o, System.EventArgs e)
      {
         Relay_OffOut_9();
      }
      private void uScriptAct_ToggleComponent_ToggleOut_9(object o, System.EventArgs e)
      {
         Relay_ToggleOut_9();
      }
      private void Action1TrueState_Out_10(object o, Action1TrueState.LogicEventArgs e)
      {
         Relay_Out_10();
      }
      private void Action1FalseState_Out_15(object o, Action1FalseState.LogicEventArgs e)
      {
         Relay_Out_15();
      }
   #endregion
   
   #region logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0
      private void Relay_Finished_0()
      {
      }
      /// <summary>
      /// Passes owner_Connection_6, the position in local_2, asOffset false and totalTime 0.1 to
      /// the move node, then goes on to the rotation step only if Out is true right after In;
      /// Finished leads to an empty relay, so nothing runs when that event fires.
      /// </summary>
      private void Relay_In_0()
      {
         int tempIndex = 0;
         // Worked example: on the first call the array has length 0, so 0 <= 0 resizes it to
         // length 1; after that the length is 1, the resize is skipped and slot 0 is simply
         // overwritten.
         if(logic_uScriptAct_MoveToLocation_targetArray_0.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_0, (tempIndex +1));
         }
         logic_uScriptAct_MoveToLocation_targetArray_0[tempIndex++] = owner_Connection_6;
         logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
         logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.In(logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
         bool moveOut = logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out;
         if(moveOut == true)
         {
            Relay_In_3();
         }
      }
      private void Relay_Cancel_0()
      {
         int tempIndex = 0;
         if(logic_uScriptAct_MoveToLocation_targetArray_0.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_0, (tempIndex +1));
         }
         logic_uScriptAct_MoveToLocation_targetArray_0[tempIndex++] = owner_Connection_6;
         logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
         logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Cancel(logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
         bool moveOut = logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out;
         if(moveOut == true)
         {
            Relay_In_3();
         }
      }
   #endregion
   
   #region logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1
      /// <summary>
      /// Reads the target's pose into the Position and Rotation fields, copies them into local_2
      /// and local_4, and only then calls Relay_In_0, so the move and the rotation use values from
      /// this same call.
      /// </summary>
      private void Relay_In_1()
      {
         property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13 = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Get_Refresh();
         if((UnityEngine.Object)property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_previous != (UnityEngine.Object)property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13 || m_RegisteredForEvents == false)
         {
            property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_previous = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13;
         }
         // Null is passed through as the target when owner_Connection_12 has no helper component.
         logic_uScriptAct_GetPositionAndRotation_Target_1 = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Get_Refresh();
         
         logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.In(logic_uScriptAct_GetPositionAndRotation_Target_1, logic_uScriptAct_GetPositionAndRotation_GetLocal_1, out logic_uScriptAct_GetPositionAndRotation_Position_1, out logic_uScriptAct_GetPositionAndRotation_Rotation_1, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_1, out logic_uScriptAct_GetPositionAndRotation_Forward_1, out logic_uScriptAct_GetPositionAndRotation_Up_1, out logic_uScriptAct_GetPositionAndRotation_Right_1);
         // The copies happen before the Out check, so the locals change even when the chain stops
         // here.
         local_2_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_1;
         local_4_UnityEngine_Quaternion = logic_uScriptAct_GetPositionAndRotation_Rotation_1;
         bool getOut = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.Out;
         if(getOut == true)
         {
            Relay_In_0();
         }
      }
   #endregion
   
   #region logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3
      /// <summary>
      /// Passes local_4 and owner_Connection_6 to the rotation node in world space, then calls
      /// Relay_In_10 when Out is true, which ends the chain at Action1TrueState with "Action2".
      /// </summary>
      private void Relay_In_3()
      {
         int tempIndex = 0;
         if(logic_uScriptAct_SetGameObjectRotationQ_Target_3.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_SetGameObjectRotationQ_Target_3, (tempIndex +1));
         }
         logic_uScriptAct_SetGameObjectRotationQ_Target_3[tempIndex++] = owner_Connection_6;
         logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = local_4_UnityEngine_Quaternion;
         logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.In(logic_uScriptAct_SetGameObjectRotationQ_Target_3, logic_uScriptAct_SetGameObjectRotationQ_Rotation_3, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3);
         bool rotationOut = logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.Out;
         if(rotationOut == true)
         {
            Relay_In_10();
         }
      }
   #endregion
   
   #region logic_uScript_GraphEvents_uScript_GraphEvents_5
      /// <summary>
      /// The first real step of the graph: turning the NavMeshAgent component off on
      /// owner_Connection_7, and a true Out there starts the list walk.
      /// </summary>
      private void Relay_uScriptEnable_5()
      {
         Relay_TurnOff_9();
      }
      
      private void Relay_uScriptDisable_5()
      {
      }
      
      private void Relay_uScriptDestroy_5()
      {
      }
   #endregion
   
   #region logic_uScriptAct_Delay_uScriptAct_Delay_8
      /// <summary>
      /// Called with Duration 0 and SingleFrame true; AfterDelay is checked right after In, and the
      /// Driven flag is raised so Update keeps polling in case the delay finishes on a later frame.
      /// </summary>
      private void Relay_In_8()
      {
         logic_uScriptAct_Delay_uScriptAct_Delay_8.In(logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
         logic_uScriptAct_Delay_DrivenDelay_8 = true;
         bool afterDelay = logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay;
         if(afterDelay == true)
         {
            Relay_In_1();
         }
      }
   
      private void Relay_Stop_8()
      {
         logic_uScriptAct_Delay_uScriptAct_Delay_8.Stop(logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
         logic_uScriptAct_Delay_DrivenDelay_8 = true;
         bool afterDelay = logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay;
         if(afterDelay == true)
         {
            Relay_In_1();
         }
      }
      /// <summary>
      /// Both the return value and AfterDelay must be true to continue; once DrivenDelay() returns
      /// false the flag drops and Update stops calling this method.
      /// </summary>
      private void Relay_DrivenDelay_8()
      {
         logic_uScriptAct_Delay_DrivenDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.DrivenDelay();
         if(logic_uScriptAct_Delay_DrivenDelay_8 == true && logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay == true)
         {
            Relay_In_1();
         }
      }
   #endregion
   
   #region logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9
      private void Relay_OnOut_9()
      {
      }
      private void Relay_OffOut_9()
      {
      }
      private void Relay_ToggleOut_9()
      {
      }
      private void Relay_TurnOn_9()
      {
         int tempIndex = 0;
         if(logic_uScriptAct_ToggleComponent_Target_9.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_9, (tempIndex +1));
         }
         logic_uScriptAct_ToggleComponent_Target_9[tempIndex++] = owner_Connection_7;
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOn(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
         bool toggleOut = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out;
         if(toggleOut == true)
         {
            Relay_In_14();
         }
      }
   
      /// <summary>
      /// Puts owner_Connection_7 in slot 0 and calls TurnOff with the NavMeshAgent name; a true Out
      /// starts the list walk through Relay_In_14.
      /// </summary>
      private void Relay_TurnOff_9()
      {
         int tempIndex = 0;
         if(logic_uScriptAct_ToggleComponent_Target_9.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_9, (tempIndex +1));
         }
         logic_uScriptAct_ToggleComponent_Target_9[tempIndex++] = owner_Connection_7;
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOff(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
         bool toggleOut = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out;
         if(toggleOut == true)
         {
            Relay_In_14();
         }
      }
      private void Relay_Toggle_9()
      {
         int tempIndex = 0;
         if(logic_uScriptAct_ToggleComponent_Target_9.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_9, (tempIndex +1));
         }
         logic_uScriptAct_ToggleComponent_Target_9[tempIndex++] = owner_Connection_7;
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Toggle(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
         bool toggleOut = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out;
         if(toggleOut == true)
         {
            Relay_In_14();
         }
      }
   #endregion
   
   #region Action1TrueState_10
      private void Relay_Out_10()
      {
      }
      /// <summary>
      /// Last step of the move chain: no output of Action1TrueState is checked here, and its Out
      /// event goes to the empty Relay_Out_10.
      /// </summary>
      private void Relay_In_10()
      {
         int tempIndex = 0;
         if(logic_Action1TrueState_Target_10.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1TrueState_Target_10, (tempIndex +1));
         }
         logic_Action1TrueState_Target_10[tempIndex++] = owner_Connection_11;
         logic_Action1TrueState_Action1TrueState_10.In(logic_Action1TrueState_ActionName_10, logic_Action1TrueState_Target_10);
      }
   #endregion
   
   #region logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14
      /// <summary>
      /// Starts the walk over the seven names. Immediate and Iteration are checked independently,
      /// so one call can run both the delay chain and Action1FalseState, with the delay first. The
      /// Driven flag is raised so Update carries the walk on.
      /// </summary>
      private void Relay_In_14()
      {
         logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.In(logic_uScriptAct_ForEachListStringAuto_List_14, out logic_uScriptAct_ForEachListStringAuto_Value_14, out logic_uScriptAct_ForEachListStringAuto_currentIndex_14);
         logic_uScriptAct_ForEachListStringAuto_Driven_14 = true;
         local_16_System_String = logic_uScriptAct_ForEachListStringAuto_Value_14;
         bool immediate = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Immediate;
         bool iteration = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Iteration;
         if(immediate == true)
         {
            Relay_In_8();
         }
         if(iteration == true)
         {
            Relay_In_15();
         }
      }
      
      /// <summary>
      /// While Driven() returns true, the current name is stored in local_16 before the outputs are
      /// checked, so Relay_In_15 sees the new name; when Driven() returns false the flag drops and
      /// polling stops.
      /// </summary>
      private void Relay_Driven_14()
      {
         logic_uScriptAct_ForEachListStringAuto_Driven_14 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Driven(out logic_uScriptAct_ForEachListStringAuto_Value_14, out logic_uScriptAct_ForEachListStringAuto_currentIndex_14);
         if(logic_uScriptAct_ForEachListStringAuto_Driven_14 == true)
         {
            local_16_System_String = logic_uScriptAct_ForEachListStringAuto_Value_14;
            if(logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Immediate)
            {
               Relay_In_8();
            }
            if(logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Iteration)
            {
               Relay_In_15();
            }
         }
      }
   #endregion
   
   #region Action1FalseState_15
      private void Relay_Out_15()
      {
      }
      /// <summary>
      /// The name is copied from local_16 first, so Action1FalseState receives the entry chosen by
      /// the latest In or Driven call; owner_Connection_12 fills slot 0 of the target array.
      /// </summary>
      private void Relay_In_15()
      {
         logic_Action1FalseState_ActionName_15 = local_16_System_String;
         int tempIndex = 0;
         if(logic_Action1FalseState_Target_15.Length <= tempIndex)
         {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1FalseState_Target_15, (tempIndex +1));
         }
         logic_Action1FalseState_Target_15[tempIndex++] = owner_Connection_12;
         logic_Action1FalseState_Action1FalseState_15.In(logic_Action1FalseState_ActionName_15, logic_Action1FalseState_Target_15);
      }
   #endregion
}
