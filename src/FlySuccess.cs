/*
 * Runs a fixed sequence on the object passed to SetParent. When the graph-event node reports
 * enable, it turns off that object's NavMeshAgent and walks a list of seven action names, handing
 * each to an Action1FalseState node. Alongside that, a delay node leads to reading the world
 * position and rotation of the TargetFlayKeeno object held by the TargetFlyHelper_Component on the
 * owner; the owner is moved there over 0.1 seconds, given that rotation, and "Action7" goes to an
 * Action1TrueState node. The Relay_ methods form the chain: each copies fields into a node's
 * inputs, calls it and, when its output flag is set, calls the next relay. Awake wires the node
 * events and OnDestroy removes them, while Update polls the delay and list nodes through their
 * driven flags so steps finishing in later frames still continue the chain.
 */
using UnityEngine;
using System;

[Serializable]
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
public class FlySuccess : uScriptLogic
{
    
    #region Properties

    #endregion

    #region Structs

    #endregion

    #region Variables
    // Components
    UnityEngine.GameObject parentGameObject = null;

    // Script Components
    uScript_GUI thisScriptsOnGuiListener = null;

    /// <summary>
    /// Set true by Start and OnEnable and false by OnDisable; while false, SyncUnityHooks resets
    /// every owner field to the parent and Relay_In_1 refreshes the previous TargetFlayKeeno value
    /// unconditionally.
    /// </summary>
    bool m_RegisteredForEvents = false;

    // Runtime variables
    string local_16_System_String = string.Empty; // messageText [attr= shown, type="1", haspanel="0", customed="false", color="blue", alt=""] 

    // owner of registered action
    private GameObject owner_Connection_6 = null; // New Owner
    /// <summary>
    /// Owner_Connection_6 above is the object moved and rotated; 7 is where the NavMeshAgent is
    /// switched; 11 receives the Action1TrueState call; 12 receives each Action1FalseState call and
    /// is searched for TargetFlyHelper_Component. SetParent sets all four to the same object.
    /// </summary>
    private GameObject owner_Connection_7 = null; // New Owner
    private GameObject owner_Connection_11 = null; // New Owner
    private GameObject owner_Connection_12 = null; // New Owner

    // Signature: uScriptAct_MoveToLocation(GameObject[] Target, Vector3 Location, bool AsOffset, float TotalTime)
    // Returns: System.Void
    private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0 = new uScriptAct_MoveToLocation( );
    /// <summary>
    /// Used as a one-slot target array: Relay_In_0 and Relay_Cancel_0 grow it from length 0 to 1 on
    /// first use and afterwards only overwrite slot 0 with owner_Connection_6.
    /// </summary>
    private GameObject[] logic_uScriptAct_MoveToLocation_targetArray_0 = new GameObject[] {};
    /// <summary>
    /// Written by Relay_In_1 with the target's position and read by Relay_In_0 as the destination;
    /// it stays at the origin until Relay_In_1 has run.
    /// </summary>
    private UnityEngine.Vector3 local_2_UnityEngine_Vector3 = new Vector3( 0f, 0f, 0f ); // Position [attr= shown, type="0", haspanel="0", customed="false", color="blue", alt=""] 
    private UnityEngine.Vector3 logic_uScriptAct_MoveToLocation_location_0 = new Vector3( );
    private System.Boolean logic_uScriptAct_MoveToLocation_asOffset_0 = (bool) false;
    /// <summary>
    /// Passed as TotalTime to every MoveToLocation call, together with AsOffset false.
    /// </summary>
    private System.Single logic_uScriptAct_MoveToLocation_totalTime_0 = (float) 0.1;
    private bool logic_uScriptAct_MoveToLocation_Out_0 = true;
    private bool logic_uScriptAct_MoveToLocation_Cancelled_0 = true;
    // Signature: uScriptAct_GetPositionAndRotation(GameObject Target, bool GetLocal, out Vector3 Position, out Quaternion Rotation, out Vector3 EulerAngles, out Vector3 Forward, out Vector3 Up, out Vector3 Right)
    // Returns: UnityEngine.GameObject
    private uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1 = new uScriptAct_GetPositionAndRotation( );
    private GameObject logic_uScriptAct_GetPositionAndRotation_Target_1 = default(GameObject);
    /// <summary>
    /// False, so the position and rotation are read in world terms, the same space Relay_In_3 uses
    /// when it applies the rotation.
    /// </summary>
    private System.Boolean logic_uScriptAct_GetPositionAndRotation_GetLocal_1 = (bool) false;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_1;
    private UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_1;
    /// <summary>
    /// Carries the rotation read by Relay_In_1 over to Relay_In_3; on the path through Relay_In_1
    /// and Relay_In_0 it is replaced before Relay_In_3 reads it.
    /// </summary>
    private UnityEngine.Quaternion local_4_UnityEngine_Quaternion = new Quaternion( 0f, 0f, 0f, 0f );
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_1;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_1;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_1;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_1;
    private bool logic_uScriptAct_GetPositionAndRotation_Out_1 = true;
    // Signature: uScriptAct_SetGameObjectRotationQ(GameObject[] Target, Quaternion Rotation, Space CoordinateSystem, bool AsOffset)
    // Returns: System.Void
    private uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3 = new uScriptAct_SetGameObjectRotationQ( );
    /// <summary>
    /// Another one-slot array, filled with owner_Connection_6, so the rotation is applied to the
    /// same object that was moved.
    /// </summary>
    private GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_3 = new GameObject[] {};
    private UnityEngine.Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = default(Quaternion);
    /// <summary>
    /// World space with AsOffset false: the captured rotation is passed as-is rather than combined
    /// with the object's current one.
    /// </summary>
    private UnityEngine.Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3 = UnityEngine.Space.World;
    private System.Boolean logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3 = (bool) false;
    private bool logic_uScriptAct_SetGameObjectRotationQ_Out_3 = true;

    // uScript_GraphEvents:OnDestroy
    // uScript_GraphEvents:OnEnable
    // uScript_GraphEvents:OnDisable

    // Signature: uScript_GraphEvents:OnEnable()
    uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_5 = new uScript_GraphEvents();

    // Signature: uScriptAct_Delay(System.Single Duration, System.Boolean SingleFrame)
    // Returns: System.Void
    private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_8 = new uScriptAct_Delay( );
    /// <summary>
    /// Zero duration and SingleFrame true are passed on every In and Stop call.
    /// </summary>
    private System.Single logic_uScriptAct_Delay_Duration_8 = (float) 0;
    private System.Boolean logic_uScriptAct_Delay_SingleFrame_8 = (bool) true;
    private bool logic_uScriptAct_Delay_Immediate_8 = true;
    private bool logic_uScriptAct_Delay_AfterDelay_8 = true;
    private bool logic_uScriptAct_Delay_Stopped_8 = true;
    /// <summary>
    /// Raised by Relay_In_8 and Relay_Stop_8 so that Update keeps calling Relay_DrivenDelay_8;
    /// afterwards it holds whatever DrivenDelay() last returned.
    /// </summary>
    private bool logic_uScriptAct_Delay_DrivenDelay_8 = false;
    // Signature: uScriptAct_ToggleComponent(GameObject[] Target, System.String[] ComponentName)
    // Returns: System.Void
    private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9 = new uScriptAct_ToggleComponent( );
    private GameObject[] logic_uScriptAct_ToggleComponent_Target_9 = new GameObject[] {};
    /// <summary>
    /// The TurnOn, TurnOff and Toggle relays switch only the NavMeshAgent component, always on
    /// owner_Connection_7.
    /// </summary>
    private System.String[] logic_uScriptAct_ToggleComponent_ComponentName_9 = new System.String[]{"NavMeshAgent"};
    private bool logic_uScriptAct_ToggleComponent_Out_9 = true;
    // Signature: void Action1TrueState(Transition[] Params)
    private Action1TrueState logic_Action1TrueState_Action1TrueState_10 = new Action1TrueState();
    private GameObject[] logic_Action1TrueState_Target_10 = new GameObject[] {};
    /// <summary>
    /// Fixed name for the final true-state step; it is not among the names walked by the ForEach
    /// node.
    /// </summary>
    private System.String logic_Action1TrueState_ActionName_10 = "Action7";

    // Signature: uScriptAct_ForEachListStringAuto(System.String[] List)
    // Returns: System.String
    private uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14 = new uScriptAct_ForEachListStringAuto( );
    /// <summary>
    /// Seven names, visited in this order; each visited name is copied into local_16_System_String
    /// and passed to Action1FalseState by Relay_In_15.
    /// </summary>
    private System.String[] logic_uScriptAct_ForEachListStringAuto_List_14 = new System.String[]{"Action1", "Action3", "Action4", "Action5", "Action6", "Action2", "Action8"};
    private System.String logic_uScriptAct_ForEachListStringAuto_Value_14;
    private int logic_uScriptAct_ForEachListStringAuto_currentIndex_14;
    private bool logic_uScriptAct_ForEachListStringAuto_Immediate_14 = true;
    private bool logic_uScriptAct_ForEachListStringAuto_Done_14 = true;
    private bool logic_uScriptAct_ForEachListStringAuto_Iteration_14 = true;
    /// <summary>
    /// Set true by Relay_In_14, then replaced in each Update by the node's Driven() result, so
    /// polling stops once that returns false.
    /// </summary>
    private bool logic_uScriptAct_ForEachListStringAuto_Driven_14 = false;
    // Signature: void Action1FalseState(Transition[] Params)
    private Action1FalseState logic_Action1FalseState_Action1FalseState_15 = new Action1FalseState();
    private GameObject[] logic_Action1FalseState_Target_15 = new GameObject[] {};
    /// <summary>
    /// Starts empty and is overwritten with the current list name before each Action1FalseState
    /// call.
    /// </summary>
    private System.String logic_Action1FalseState_ActionName_15 = string.Empty;

    // Property: TargetFlayKeeno
    private GameObject property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13 = null;
    /// <summary>
    /// Last value seen by Relay_In_1; updated there when the fresh value differs or events are not
    /// registered.
    /// </summary>
    private GameObject property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_previous;
    /// <summary>
    /// Looks up TargetFlyHelper_Component on owner_Connection_12 on every call and returns its
    /// TargetFlayKeeno. Returns null when the owner is null or lacks the component, so a missing
    /// helper gives the position node a null target.
    /// </summary>
    private GameObject property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Get_Refresh() {
        TargetFlyHelper_Component target = null;
        if( owner_Connection_12 != null )
        {
            target = owner_Connection_12.GetComponent<TargetFlyHelper_Component>();
        }
        if( null != target )
        {
            return target.TargetFlayKeeno;
        }
        return default( GameObject );
    }

    /// <summary>
    /// Mirror of the getter: writes the cached field back into the helper on owner_Connection_12,
    /// doing nothing when the owner or the component is missing.
    /// </summary>
    void property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Set_Refresh()
    {
        TargetFlyHelper_Component target = null;
        if( owner_Connection_12 != null )
        {
            target = owner_Connection_12.GetComponent<TargetFlyHelper_Component>();
        }
        if( null != target )
        {
            target.TargetFlayKeeno = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13;
        }
    }
    #endregion

    #region Methods

    #pragma warning restore 219, 162
    /// <summary>
    /// Synchronizes event listeners and resets the owner connections to the parent game object.
    /// </summary>
    private void SyncUnityHooks() {
      this.SyncEventListeners();

      // Each owner is reset to parentGameObject when it is null or when events are not registered;
      // once registered, a non-null owner is kept as it is.
      if( null == owner_Connection_6 || !m_RegisteredForEvents )
      {
         this.owner_Connection_6 = this.parentGameObject;
      }
      if( null == owner_Connection_7 || !m_RegisteredForEvents )
      {
         this.owner_Connection_7 = this.parentGameObject;
      }
      if( null == owner_Connection_11 || !m_RegisteredForEvents )
      {
         this.owner_Connection_11 = this.parentGameObject;
      }
      if( null == owner_Connection_12 || !m_RegisteredForEvents )
      {
         this.owner_Connection_12 = this.parentGameObject;
      }
   }
   /// <summary>
   /// Registers for Unity events that this graph needs in order to function.
   /// </summary>
   private void RegisterForUnityHooks() {
      this.SyncEventListeners();


   }
   /// <summary>
   /// Synchronizes event listeners.
   /// </summary>
   private void SyncEventListeners() {


   }

    /// <summary>
    /// Unregisters all event listeners required by uScript.
    /// </summary>
    private void UnregisterEventListeners() {

    }

    /// <summary>
    /// Registers a <see cref="GameObject"/> to use during the execution of this <see cref="uScriptLogic"/>
    /// </summary>
    /// <param name="g"><see cref="GameObject"/> in scene.</param>
    override public void SetParent( GameObject g ) {
      // Every owner field and every node takes its object from here, so this must run before any
      // relay; right after it all four owners equal g.
      parentGameObject = g;
      this.owner_Connection_6 = g;
      this.owner_Connection_7 = g;
      this.owner_Connection_11 = g;
      this.owner_Connection_12 = g;
      logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.SetParent(g);
      logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.SetParent(g);
      logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.SetParent(g);
      logic_uScript_GraphEvents_uScript_GraphEvents_5.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_8.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.SetParent(g);
      logic_Action1TrueState_Action1TrueState_10.SetParent(g);
      logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.SetParent(g);
      logic_Action1FalseState_Action1FalseState_15.SetParent(g);}
   
    public void Awake() {
        // Awake only prepares nodes and subscribes handlers; nothing in the chain runs until the
        // graph-event node reports enable.
        this.logic_Action1TrueState_Action1TrueState_10.Awake();
        this.logic_Action1FalseState_Action1FalseState_15.Awake();
        // Each node event is bound to a small handler that forwards to the matching Relay_ method;
        // OnDestroy removes the same pairs.
        this.logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished += new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
        this.logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler( uScript_GraphEvents_uScriptEnable_5 );
        this.logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler( uScript_GraphEvents_uScriptDisable_5 );
        this.logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler( uScript_GraphEvents_uScriptDestroy_5 );
        this.logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
        this.logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
        this.logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
        this.logic_Action1TrueState_Action1TrueState_10.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
        this.logic_Action1FalseState_Action1FalseState_15.Out += new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_15);
    }

    /// <summary>
    /// Starts Event Listening for this script.
    /// </summary>
    public void Start() {
      // SyncUnityHooks runs before the flag is set here, so a null owner is refilled from the
      // parent; if OnEnable already raised the flag, non-null owners are left alone.
      this.SyncUnityHooks();
      m_RegisteredForEvents = true;
      this.logic_Action1TrueState_Action1TrueState_10.Start();
      this.logic_Action1FalseState_Action1FalseState_15.Start();
    }

    /// <summary>
    /// Registers the event listeners and enables the graph's nodes.
    /// </summary>
    public void OnEnable() {
        this.RegisterForUnityHooks();
         m_RegisteredForEvents = true; 
        // The flag is raised first, then the graph-event node's OnEnable can start the whole chain
        // through Relay_uScriptEnable_5, and that happens before the two state nodes get their own
        // OnEnable calls below.
        this.logic_uScript_GraphEvents_uScript_GraphEvents_5.OnEnable();
        this.logic_Action1TrueState_Action1TrueState_10.OnEnable();
        this.logic_Action1FalseState_Action1FalseState_15.OnEnable();
    }

    /// <summary>
    /// Disables the graph's nodes and unregisters the event listeners.
    /// </summary>
    public void OnDisable() {
        this.logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDisable();
        this.logic_Action1TrueState_Action1TrueState_10.OnDisable();
        this.logic_Action1FalseState_Action1FalseState_15.OnDisable();
        this.UnregisterEventListeners(); 
        // With the flag cleared, the next SyncUnityHooks resets all owners to the parent and
        // Relay_In_1 refreshes its previous value unconditionally.
        m_RegisteredForEvents = false; 
    }

    /// <summary>
    /// uScript Update Method
    /// </summary>
    public void Update() {
        this.SyncEventListeners();
        // MoveToLocation is updated every frame, while the delay and list nodes are only polled
        // while their driven flags are set.
        this.logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Update();
        this.logic_Action1TrueState_Action1TrueState_10.Update();
        this.logic_Action1FalseState_Action1FalseState_15.Update();
        if( this.logic_uScriptAct_Delay_DrivenDelay_8 ) { Relay_DrivenDelay_8(); }
        if( this.logic_uScriptAct_ForEachListStringAuto_Driven_14 ) { Relay_Driven_14( ); }
    }

   /// <summary>
   /// Called when is destroyed.
   /// </summary>
   public void OnDestroy() {
      logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDestroy();
      logic_Action1TrueState_Action1TrueState_10.OnDestroy();
      logic_Action1FalseState_Action1FalseState_15.OnDestroy();
      // Removal builds new delegate instances; C# removes a handler that matches by target and
      // method, so these lines undo the Awake subscriptions.
      this.logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished -= new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
      this.logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler( uScript_GraphEvents_uScriptEnable_5 );
      this.logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler( uScript_GraphEvents_uScriptDisable_5 );
      this.logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler( uScript_GraphEvents_uScriptDestroy_5 );
      this.logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
      this.logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
      this.logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
      this.logic_Action1TrueState_Action1TrueState_10.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
      this.logic_Action1FalseState_Action1FalseState_15.Out -= new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_15);
    }

      /// <summary>
      /// Each handler below ignores its arguments and forwards to the relay of the same number and
      /// output.
      /// </summary>
      void uScriptAct_MoveToLocation_Finished_0(object o, System.EventArgs e) {
         this.Relay_Finished_0();
      }
      void uScript_GraphEvents_uScriptEnable_5( object o, System.EventArgs e ) {
         this.Relay_uScriptEnable_5();
      }

      void uScript_GraphEvents_uScriptDisable_5( object o, System.EventArgs e ) {
         this.Relay_uScriptDisable_5();
      }

      void uScript_GraphEvents_uScriptDestroy_5( object o, System.EventArgs e ) {
         this.Relay_uScriptDestroy_5();
      }

      void uScriptAct_ToggleComponent_OnOut_9(object o, System.EventArgs e) {
         this.Relay_OnOut_9();
      }
      void uScriptAct_ToggleComponent_OffOut_9(object o, System.EventArgs e) {
         this.Relay_OffOut_9();
      }
      void uScriptAct_ToggleComponent_ToggleOut_9(object o, System.EventArgs e) {
         this.Relay_ToggleOut_9();
      }
      void Action1TrueState_Out_10(object o, Action1TrueState.LogicEventArgs e) {
         this.Relay_Out_10();
      }
      void Action1FalseState_Out_15(object o, Action1FalseState.LogicEventArgs e) {
         this.Relay_Out_15();
      }

   /// <summary>
   /// Move completion does nothing here; the chain continues only through the Out check in
   /// Relay_In_0.
   /// </summary>
   void Relay_Finished_0() {

   }
   /// <summary>
   /// Example: on the first call the array has length 0, and 0 &lt;= 0, so it is resized to length
   /// 1 and slot 0 gets owner_Connection_6; later calls find length 1 and skip the resize.
   /// </summary>
   void Relay_In_0() {
      int index = 0;
      if ( logic_uScriptAct_MoveToLocation_targetArray_0.Length <= index ) System.Array.Resize<GameObject>( ref logic_uScriptAct_MoveToLocation_targetArray_0, index + 1 );
      logic_uScriptAct_MoveToLocation_targetArray_0[index++] = owner_Connection_6;
      logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
      logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.In(logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
      // The rotation step runs only if the node reports Out right after In, using the rotation
      // captured by Relay_In_1.
      if ( logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out == true )
      {
         this.Relay_In_3();
      }

   }
   /// <summary>
   /// Same inputs as Relay_In_0 but calls Cancel; if Out is then set, it still proceeds to the
   /// rotation step.
   /// </summary>
   void Relay_Cancel_0() {
      int index = 0;
      if ( logic_uScriptAct_MoveToLocation_targetArray_0.Length <= index ) System.Array.Resize<GameObject>( ref logic_uScriptAct_MoveToLocation_targetArray_0, index + 1 );
      logic_uScriptAct_MoveToLocation_targetArray_0[index++] = owner_Connection_6;
      logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
      logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Cancel(logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
      if ( logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out == true )
      {
         this.Relay_In_3();
      }

   }
   void Relay_In_1() {
      // The previous value only changes when the fresh lookup differs or the graph is
      // unregistered; the value passed to the node below comes from a second lookup, not from this
      // field.
      property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13 = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Get_Refresh();
      if ( property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_previous != property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13 || !m_RegisteredForEvents )
      {
         property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_previous = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13;
      }

      logic_uScriptAct_GetPositionAndRotation_Target_1 = property_TargetFlayKeeno_Detox_ScriptEditor_Parameter_TargetFlayKeeno_13_Get_Refresh();
      // Target may be null when the owner has no helper component; the out values are stored
      // whatever Out reports.
      logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.In(logic_uScriptAct_GetPositionAndRotation_Target_1, logic_uScriptAct_GetPositionAndRotation_GetLocal_1, out logic_uScriptAct_GetPositionAndRotation_Position_1, out logic_uScriptAct_GetPositionAndRotation_Rotation_1, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_1, out logic_uScriptAct_GetPositionAndRotation_Forward_1, out logic_uScriptAct_GetPositionAndRotation_Up_1, out logic_uScriptAct_GetPositionAndRotation_Right_1);
      // Position and rotation are copied before the Out check, so the move and rotation steps
      // always use values from this call.
      local_2_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_1;
      local_4_UnityEngine_Quaternion = logic_uScriptAct_GetPositionAndRotation_Rotation_1;
      if ( logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.Out == true )
      {
         this.Relay_In_0();
      }

   }
   /// <summary>
   /// Applies the captured world rotation to owner_Connection_6 through a one-slot array, filled as
   /// in Relay_In_0, and continues to the true-state step only when Out is set.
   /// </summary>
   void Relay_In_3() {
      int index = 0;
      if ( logic_uScriptAct_SetGameObjectRotationQ_Target_3.Length <= index ) System.Array.Resize<GameObject>( ref logic_uScriptAct_SetGameObjectRotationQ_Target_3, index + 1 );
      logic_uScriptAct_SetGameObjectRotationQ_Target_3[index++] = owner_Connection_6;
      logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = local_4_UnityEngine_Quaternion;
      logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.In(logic_uScriptAct_SetGameObjectRotationQ_Target_3, logic_uScriptAct_SetGameObjectRotationQ_Rotation_3, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3);
      if ( logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.Out == true )
      {
         // Action1TrueState is reached only after the position read, the move and the rotation
         // each report Out.
         this.Relay_In_10();
      }

   }
   /// <summary>
   /// Enable is the only entry into the chain here: it switches the NavMeshAgent off, and that step
   /// leads on to the list walk.
   /// </summary>
   void Relay_uScriptEnable_5() {
      this.Relay_TurnOff_9();
   }

   void Relay_uScriptDisable_5() {
   }

   void Relay_uScriptDestroy_5() {
   }

   void Relay_In_8() {
      // Runs the delay node with zero duration and SingleFrame true; if AfterDelay is already set,
      // Relay_In_1 starts the position-and-move chain at once.
      logic_uScriptAct_Delay_uScriptAct_Delay_8.In(logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
      // Set whatever the result, so Update starts calling Relay_DrivenDelay_8 from the next frame.
      logic_uScriptAct_Delay_DrivenDelay_8 = true;
      if ( logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay == true )
      {
         this.Relay_In_1();
      }

   }
   void Relay_Stop_8() {
      logic_uScriptAct_Delay_uScriptAct_Delay_8.Stop(logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
      logic_uScriptAct_Delay_DrivenDelay_8 = true;
      if ( logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay == true )
      {
         this.Relay_In_1();
      }

   }
   void Relay_DrivenDelay_8 () {
      // The flag takes DrivenDelay()'s result, so polling ends once it returns false; Relay_In_1
      // runs only when that result is true and AfterDelay is set.
      logic_uScriptAct_Delay_DrivenDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.DrivenDelay();
      if( logic_uScriptAct_Delay_DrivenDelay_8 == true && logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay == true )
      {
         this.Relay_In_1();
      }

   }
   void Relay_OnOut_9() {
   }
   void Relay_OffOut_9() {
   }
   void Relay_ToggleOut_9() {
   }
   /// <summary>
   /// Switches the NavMeshAgent on via the one-slot target array filled with owner_Connection_7,
   /// then starts the list walk if Out is set.
   /// </summary>
   void Relay_TurnOn_9() {
      int index = 0;
      if ( logic_uScriptAct_ToggleComponent_Target_9.Length <= index ) System.Array.Resize<GameObject>( ref logic_uScriptAct_ToggleComponent_Target_9, index + 1 );
      logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOn(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
      if ( logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out == true )
      {
         this.Relay_In_14();
      }

   }
   /// <summary>
   /// Called from the enable relay; like TurnOn and Toggle, it fills slot 0 with owner_Connection_7
   /// and moves on to the list walk when Out is set.
   /// </summary>
   void Relay_TurnOff_9() {
      int index = 0;
      if ( logic_uScriptAct_ToggleComponent_Target_9.Length <= index ) System.Array.Resize<GameObject>( ref logic_uScriptAct_ToggleComponent_Target_9, index + 1 );
      logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOff(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
      if ( logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out == true )
      {
         this.Relay_In_14();
      }

   }
   /// <summary>
   /// Toggle variant of the same step, with the same target array, component name and follow-up.
   /// </summary>
   void Relay_Toggle_9() {
      int index = 0;
      if ( logic_uScriptAct_ToggleComponent_Target_9.Length <= index ) System.Array.Resize<GameObject>( ref logic_uScriptAct_ToggleComponent_Target_9, index + 1 );
      logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Toggle(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
      if ( logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out == true )
      {
         this.Relay_In_14();
      }

   }
   void Relay_Out_10() {

   }
   /// <summary>
   /// Final step of the move chain: passes "Action7" and owner_Connection_11 to Action1TrueState;
   /// its Out event reaches the empty Relay_Out_10, so the chain ends here.
   /// </summary>
   void Relay_In_10() {
      int index = 0;
      if ( logic_Action1TrueState_Target_10.Length <= index ) System.Array.Resize<GameObject>( ref logic_Action1TrueState_Target_10, index + 1 );
      logic_Action1TrueState_Target_10[index++] = owner_Connection_11;
      logic_Action1TrueState_Action1TrueState_10.In(logic_Action1TrueState_ActionName_10, logic_Action1TrueState_Target_10);
   }
   void Relay_In_14() {
      // In returns the current name and index; Driven is then raised so that Update keeps
      // advancing the walk through Relay_Driven_14.
      logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.In(logic_uScriptAct_ForEachListStringAuto_List_14, out logic_uScriptAct_ForEachListStringAuto_Value_14, out logic_uScriptAct_ForEachListStringAuto_currentIndex_14);
      logic_uScriptAct_ForEachListStringAuto_Driven_14 = true;
      // Copied before the branches because Relay_In_15 reads the name from this field, not from
      // the node's output.
      local_16_System_String = logic_uScriptAct_ForEachListStringAuto_Value_14;
      
      // Both branches can fire in one call, and Immediate comes first: the delay and move chain is
      // started before the current name is sent to Action1FalseState.
      if( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Immediate == true )
      {
         this.Relay_In_8();
      }
      if( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Iteration == true )
      {
         this.Relay_In_15();
      }

   }
   void Relay_Driven_14 () {
      // Driven() supplies the next name and index; when it returns false the flag drops, Update
      // stops polling, and nothing below runs.
      logic_uScriptAct_ForEachListStringAuto_Driven_14 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Driven(out logic_uScriptAct_ForEachListStringAuto_Value_14, out logic_uScriptAct_ForEachListStringAuto_currentIndex_14);
      if( logic_uScriptAct_ForEachListStringAuto_Driven_14 == true )
      {
         local_16_System_String = logic_uScriptAct_ForEachListStringAuto_Value_14;
      
         // Same branching as Relay_In_14, so an Immediate signal here can start the delay chain
         // again.
         if( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Immediate == true )
         {
            this.Relay_In_8();
         }
         if( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_14.Iteration == true )
         {
            this.Relay_In_15();
         }

      }
   }
   void Relay_Out_15() {

   }
   void Relay_In_15() {
      // Takes the name from local_16_System_String, so it must follow the copy of the ForEach
      // value; the target is always owner_Connection_12 in slot 0 of a one-slot array.
      logic_Action1FalseState_ActionName_15 = local_16_System_String;
      int index = 0;
      if ( logic_Action1FalseState_Target_15.Length <= index ) System.Array.Resize<GameObject>( ref logic_Action1FalseState_Target_15, index + 1 );
      logic_Action1FalseState_Target_15[index++] = owner_Connection_12;
      logic_Action1FalseState_Action1FalseState_15.In(logic_Action1FalseState_ActionName_15, logic_Action1FalseState_Target_15);
   }
   #endregion
}
