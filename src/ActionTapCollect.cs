/*
 * Reacts to a simple tap on the GameObject that hosts this component. When the tapped object is
 * that host, it can first play a 3D sound named by Sound at the host's transform, then marks the
 * host entity Collectable, reports a Tap interaction on it and logs it. The MonoBehaviour wrapper
 * forwards Unity lifecycle calls to a serializable ActionTapCollect instance. That instance
 * subscribes to tap and hint events through EasyTouch_On_SimpleTap and uScript_InteractionsEvent
 * components, which it finds on its parent or adds there. Each handler copies its event arguments
 * into fields and calls a Relay_ method; each relay reads its node's inputs from fields and passes
 * control on only when the node's output flag is set.
 */
using System;
using UnityEngine;
[UnityEngine.AddComponentMenu("uScript/Graphs/ActionTapCollect")]
public class ActionTapCollect_Component : uScriptCode {
   /// <summary>
   /// Serialized with the component, so the Sound value entered in the inspector is stored in this
   /// instance; every lifecycle method below dereferences it.
   /// </summary>
   public ActionTapCollect ExposedVariables = new ActionTapCollect();
/// <summary>
/// Reads and writes the logic instance's field directly, so a new value is used by the next tap
/// without any resync.
/// </summary>
public string Sound { get { return ExposedVariables.Sound; } set { ExposedVariables.Sound = value; } }

   private void Awake() {
      useGUILayout = false;
      // Awake on the logic subscribes the graph-event handlers, and SetParent stores the host and
      // points all owner connections at it. Unity calls Awake before the first OnEnable, so
      // RegisterForUnityHooks later finds owner_Connection_1 and owner_Connection_18 already set.
      ExposedVariables.Awake();
      ExposedVariables.SetParent(gameObject);

      // Checks the runtime version reported by uScript_MasterComponent against this code's
      // expected version string. On a mismatch it logs an error, drops the logic instance and
      // calls Debug.Break, which pauses the editor.
      if ("1.CMR" != uScript_MasterComponent.Version)  {
         uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
         ExposedVariables = null;
         Debug.Break();
         return;
      }
   }
   private void Start() {
      // In Unity's order Start runs after OnEnable, so by this call the logic has already
      // registered its handlers and set m_RegisteredForEvents.
      ExposedVariables.Start();
   }
   private void OnEnable() {
      ExposedVariables.OnEnable();
   }
   private void OnDisable() {
      ExposedVariables.OnDisable();
   }
   private void Update() {
      ExposedVariables.Update();
   }
   private void OnDestroy() {
      ExposedVariables.OnDestroy();
   }
}
[Serializable]
[NodePath("Graphs")]
[FriendlyName("ActionTap","")]
public class ActionTapCollect : uScriptLogic {
   /// <summary>
   /// Host object set by SetParent; the three owner connections are copies of it.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// True from OnEnable or Start until OnDisable. While it is false, every sync treats the
   /// connections as stale, rebinds them and resets the selected-object shadow.
   /// </summary>
   private bool m_RegisteredForEvents = false;

   #region Variables
/// <summary>
/// MultilineAttribute gives this field a three-line text area in the inspector. The default is the
/// literal text "null", which Relay_In_10 compares against. Left at that value, a matching tap
/// skips the sound and goes straight to the status change.
/// </summary>
[UnityEngine.MultilineAttribute(3)]
public System.String Sound = "null";
      
      
      #region Locals
      
         /// <summary>
         /// Host transform captured by Relay_In_13 when the graph is enabled; it becomes the source
         /// transform of the 3D sound. It stays null until that relay runs.
         /// </summary>
         private UnityEngine.Transform local_14_UnityEngine_Transform = default(UnityEngine.Transform);
         /// <summary>
         /// Object picked by the most recent tap; it may be null, and Relay_In_5 stops the chain in
         /// that case.
         /// </summary>
         private UnityEngine.GameObject local_SelectedObject_UnityEngine_GameObject = default(UnityEngine.GameObject);
         /// <summary>
         /// Starts true and is then set to true or false by hint activation and deactivation
         /// through the SetBool node.
         /// </summary>
         private System.Boolean local_9_System_Boolean = (bool)true;
         
                  /// <summary>
                  /// Shadow copy of the selection. Every block that touches it leaves it equal to
                  /// the current selection, because it assigns whenever the two differ or events
                  /// are unregistered, and an equal value needs no copy.
                  /// </summary>
                  private UnityEngine.GameObject local_SelectedObject_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
       #endregion
      
      #region Object Variables
      
            /// <summary>
            /// Host used as the tap source, the comparison target, the status and interaction
            /// target, and the log target.
            /// </summary>
            private UnityEngine.GameObject owner_Connection_1 = null;
            /// <summary>
            /// Host whose transform is read when the graph is enabled; it needs no listener
            /// component.
            /// </summary>
            private UnityEngine.GameObject owner_Connection_12 = null;
            /// <summary>
            /// Host on which the hint events are subscribed.
            /// </summary>
            private UnityEngine.GameObject owner_Connection_18 = null;
                  private UnityEngine.GameObject logic_uScriptAct_EntityInteracted_target_0 = default(UnityEngine.GameObject);
         private uScriptAct_EntityInteracted logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0 = new uScriptAct_EntityInteracted( );
         /// <summary>
         /// Interaction type reported by Relay_In_0; it is fixed to Tap.
         /// </summary>
         private DRARITEC.EntitySystem.EntityInteractionType logic_uScriptAct_EntityInteracted_type_0 = DRARITEC.EntitySystem.EntityInteractionType.Tap;
         private System.Boolean logic_uScriptAct_EntityInteracted_Out_0 = true;
                  private UnityEngine.GameObject logic_uScriptAct_ChangeEntityStatus_target_3 = default(UnityEngine.GameObject);
         private uScriptAct_ChangeEntityStatus logic_uScriptAct_ChangeEntityStatus_uScriptAct_ChangeEntityStatus_3 = new uScriptAct_ChangeEntityStatus( );
         /// <summary>
         /// Status that Relay_In_3 writes onto the host; it is fixed to Collectable.
         /// </summary>
         private DRARITEC.EntitySystem.EntityStatus logic_uScriptAct_ChangeEntityStatus_status_3 = DRARITEC.EntitySystem.EntityStatus.Collectable;
         private System.Boolean logic_uScriptAct_ChangeEntityStatus_Out_3 = true;
         private uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_5 = new uScriptCon_IsNull( );
         /// <summary>
         /// Starts empty. Relay_In_5 grows it to one slot on first use and then overwrites slot 0
         /// on each tap.
         /// </summary>
         private UnityEngine.GameObject[] logic_uScriptCon_IsNull_Target_5 = new UnityEngine.GameObject[]{};
         private System.Boolean logic_uScriptCon_IsNull_IsNull_5 = true;
         private System.Boolean logic_uScriptCon_IsNull_IsNotNull_5 = true;
                  private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_A_6 = default(UnityEngine.GameObject);
         private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_B_6 = default(UnityEngine.GameObject);
         /// <summary>
         /// Comparison options passed unchanged on every call: compare by tag off, compare by name
         /// off, report null on.
         /// </summary>
         private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByTag_6 = (bool)false;
         private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByName_6 = (bool)false;
         private uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_6 = new uScriptCon_CompareGameObjects( );
         private System.Boolean logic_uScriptCon_CompareGameObjects_ReportNull_6 = (bool)true;
         private System.Boolean logic_uScriptCon_CompareGameObjects_Same_6 = true;
         private System.Boolean logic_uScriptCon_CompareGameObjects_Different_6 = true;
         private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_7 = new uScriptAct_Log( );
         /// <summary>
         /// Log inputs: an empty prefix, the host as the only target (placed by Relay_In_7), and
         /// the postfix " collect".
         /// </summary>
         private System.Object logic_uScriptAct_Log_Prefix_7 = string.Empty;
         private System.Object[] logic_uScriptAct_Log_Target_7 = new System.Object[]{};
         private System.Object logic_uScriptAct_Log_Postfix_7 = " collect";
         private System.Boolean logic_uScriptAct_Log_Out_7 = true;
         private System.String logic_uScriptCon_CompareString_A_10 = "";
         /// <summary>
         /// Constant right-hand side of the Sound check in Relay_In_10; it is the same text as
         /// Sound's default.
         /// </summary>
         private System.String logic_uScriptCon_CompareString_B_10 = "null";
         private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_10 = new uScriptCon_CompareString( );
         private System.Boolean logic_uScriptCon_CompareString_Same_10 = true;
         private System.Boolean logic_uScriptCon_CompareString_Different_10 = true;
         private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_11 = new uScript_GraphEvents( );
         private UnityEngine.GameObject logic_uScriptAct_GetTransform_Target_13 = default(UnityEngine.GameObject);
         private uScriptAct_GetTransform logic_uScriptAct_GetTransform_uScriptAct_GetTransform_13 = new uScriptAct_GetTransform( );
         private UnityEngine.Transform logic_uScriptAct_GetTransform_targetTransform_13 = default(UnityEngine.Transform);
         private System.Boolean logic_uScriptAct_GetTransform_Out_13 = true;
         /// <summary>
         /// Snapshot of the last simple-tap arguments, overwritten in full by
         /// Instance_OnSimpleTap_2 before each relay.
         /// </summary>
         private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_StartPosition_2 = new Vector2(0.0f, 0.0f);
         private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_StartPosition_2 = new Vector3(0.0f, 0.0f, 0.0f);
         private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_Position_2 = new Vector2(0.0f, 0.0f);
         private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_Position_2 = new Vector3(0.0f, 0.0f, 0.0f);
         private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_DeltaPosition_2 = new Vector2(0.0f, 0.0f);
         private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_DeltaPosition_2 = new Vector3(0.0f, 0.0f, 0.0f);
         private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_SwipeVector_2 = new Vector2(0.0f, 0.0f);
         private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_SwipeVector_2 = new Vector3(0.0f, 0.0f, 0.0f);
                  /// <summary>
                  /// Arguments for MasterAudio.PlaySound3DAtTransform. Only the sound name and
                  /// source transform are reassigned before each call. The rest are passed as
                  /// initialized: volume 1, pitch 1, no delay, empty variation name, no scheduled
                  /// time, no chaining and no single-subscribed play.
                  /// </summary>
                  private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_15 = "";
         private UnityEngine.Transform method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_15 = default(UnityEngine.Transform);
         private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_15 = (float)1;
         private System.Nullable<System.Single> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_15 = (float)1;
         private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_15 = (float)0;
         private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_15 = "";
         private System.Nullable<System.Double> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_15 = null;
         private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_15 = (bool)false;
         private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_15 = (bool)false;
         /// <summary>
         /// Holds the result of the most recent play call.
         /// </summary>
         private DarkTonic.MasterAudio.PlaySoundResult method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_15 = default(DarkTonic.MasterAudio.PlaySoundResult);
         private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_16 = new uScriptAct_SetBool( );
         /// <summary>
         /// Out target of the SetBool node, copied into local_9 after each True or False call.
         /// </summary>
         private System.Boolean logic_uScriptAct_SetBool_Target_16 = (bool)false;
         private System.Boolean logic_uScriptAct_SetBool_Out_16 = true;
         private System.Boolean logic_uScriptAct_SetBool_SetTrue_16 = true;
         private System.Boolean logic_uScriptAct_SetBool_SetFalse_16 = true;
         private HedgehogTeam.EasyTouch.Gesture event_UnityEngine_GameObject_g_TargetGesture_2 = default(HedgehogTeam.EasyTouch.Gesture);
         private System.Int32 event_UnityEngine_GameObject_i_FingerIndex_2 = (int)0;
         private System.Int32 event_UnityEngine_GameObject_i_TouchCount_2 = (int)0;
         private System.Single event_UnityEngine_GameObject_f_ActionTime_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_DeltaTime_2 = (float)0;
         private HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection event_UnityEngine_GameObject_etsw_SwipeDirection_2 = default(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection);
         private System.Single event_UnityEngine_GameObject_f_SwipeLength_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_DeltaPinch_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_TwistAngle_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_TwoFingerDistance_2 = (float)0;
         private UnityEngine.GameObject event_UnityEngine_GameObject_go_PickedObject_2 = default(UnityEngine.GameObject);
         private UnityEngine.Camera event_UnityEngine_GameObject_c_PickedCamera_2 = default(UnityEngine.Camera);
         private System.Boolean event_UnityEngine_GameObject_b_GUICamera_2 = (bool)false;
         private System.Boolean event_UnityEngine_GameObject_b_IsOverGUI_2 = (bool)false;
         private UnityEngine.GameObject event_UnityEngine_GameObject_go_PickedUIElement_2 = default(UnityEngine.GameObject);
         private System.Single event_UnityEngine_GameObject_f_AltitudeAngle_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_AzimuthAngle_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_MaximumPossiblePressure_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_pressure_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_Radius_2 = (float)0;
         private System.Single event_UnityEngine_GameObject_f_RadiusVariance_2 = (float)0;
         private HedgehogTeam.EasyTouch.EasyTouch.EvtType event_UnityEngine_GameObject_et_Type_2 = default(HedgehogTeam.EasyTouch.EasyTouch.EvtType);
         private System.Boolean event_UnityEngine_GameObject_b_OverUIElement_2 = (bool)false;
         /// <summary>
         /// Last hint arguments; both hint handlers write these same three fields before they
         /// relay.
         /// </summary>
         private DRARITEC.EntitySystem.EntityInteractionType event_UnityEngine_GameObject_InteractionType_17 = default(DRARITEC.EntitySystem.EntityInteractionType);
         private System.Int32 event_UnityEngine_GameObject_MaxTapsCount_17 = (int)0;
         private System.Single event_UnityEngine_GameObject_MaxDragTime_17 = (float)0;
      #endregion
      
      #endregion

   /// <summary>
   /// Rebinds a connection only when it is null or events are not registered: it assigns the
   /// connection from the parent, then finds or adds the listener component on it before
   /// subscribing. Called from Start after OnEnable has set the flag, it only acts on connections
   /// that are still null.
   /// </summary>
   private void SyncUnityHooks() {
      SyncEventListeners();
      
      
      // Keeps the shadow equal to the current selection, which is the same invariant every relay
      // below keeps.
      if (local_SelectedObject_UnityEngine_GameObject_previous != local_SelectedObject_UnityEngine_GameObject || !m_RegisteredForEvents) {
         local_SelectedObject_UnityEngine_GameObject_previous = local_SelectedObject_UnityEngine_GameObject;
      }
      
      if (null == owner_Connection_1 || !m_RegisteredForEvents) {
         owner_Connection_1 = parentGameObject;
            if (null != owner_Connection_1) {
               // Using GetComponent and falling back to AddComponent guarantees a tap listener on
               // the host, so the graph needs no listener placed there by hand.
               EasyTouch_On_SimpleTap instanceCSharpRef_owner_Connection_1 = owner_Connection_1.GetComponent<EasyTouch_On_SimpleTap>();
               if (null == instanceCSharpRef_owner_Connection_1) {
                   instanceCSharpRef_owner_Connection_1 = owner_Connection_1.AddComponent<EasyTouch_On_SimpleTap>();
               }
              if (null != instanceCSharpRef_owner_Connection_1) {
                instanceCSharpRef_owner_Connection_1.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_2);
              }
          }
      }
      
      
      // This connection only feeds GetTransform, so rebinding it subscribes nothing.
      if (null == owner_Connection_12 || !m_RegisteredForEvents) {
         owner_Connection_12 = parentGameObject;
      }
      
      
      if (null == owner_Connection_18 || !m_RegisteredForEvents) {
         owner_Connection_18 = parentGameObject;
            if (null != owner_Connection_18) {
               // Same find-or-add pattern for the hint listener, whose two events toggle local_9.
               uScript_InteractionsEvent instanceCSharpRef_owner_Connection_18 = owner_Connection_18.GetComponent<uScript_InteractionsEvent>();
               if (null == instanceCSharpRef_owner_Connection_18) {
                   instanceCSharpRef_owner_Connection_18 = owner_Connection_18.AddComponent<uScript_InteractionsEvent>();
               }
              if (null != instanceCSharpRef_owner_Connection_18) {
               instanceCSharpRef_owner_Connection_18.OnHintActivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintActivated_17);
               instanceCSharpRef_owner_Connection_18.OnHintDeactivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintDeactivated_17);
              }
          }
      }
   }

   /// <summary>
   /// Subscribes only while m_RegisteredForEvents is false, which is true on the first OnEnable and
   /// after each OnDisable. Re-enabling therefore resubscribes on the same listener components that
   /// UnregisterEventListeners detached from. Unlike SyncUnityHooks, it never reassigns connections
   /// from the parent and relies on SetParent having set them.
   /// </summary>
   private void RegisterForUnityHooks() {
      SyncEventListeners();
      
      
      if (local_SelectedObject_UnityEngine_GameObject_previous != local_SelectedObject_UnityEngine_GameObject || !m_RegisteredForEvents) {
         local_SelectedObject_UnityEngine_GameObject_previous = local_SelectedObject_UnityEngine_GameObject;
      }
      
      if (false == m_RegisteredForEvents && null != owner_Connection_1) {
         EasyTouch_On_SimpleTap instanceCSharpRef_owner_Connection_1 = owner_Connection_1.GetComponent<EasyTouch_On_SimpleTap>();
         if (null == instanceCSharpRef_owner_Connection_1) {
            instanceCSharpRef_owner_Connection_1 = owner_Connection_1.AddComponent<EasyTouch_On_SimpleTap>();
         }
         if (null != instanceCSharpRef_owner_Connection_1) {
            instanceCSharpRef_owner_Connection_1.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_2);
         }
      }
      
      if (false == m_RegisteredForEvents && null != owner_Connection_18) {
         uScript_InteractionsEvent instanceCSharpRef_owner_Connection_18 = owner_Connection_18.GetComponent<uScript_InteractionsEvent>();
         if (null == instanceCSharpRef_owner_Connection_18) {
            instanceCSharpRef_owner_Connection_18 = owner_Connection_18.AddComponent<uScript_InteractionsEvent>();
         }
         if (null != instanceCSharpRef_owner_Connection_18) {
         instanceCSharpRef_owner_Connection_18.OnHintActivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintActivated_17);
         instanceCSharpRef_owner_Connection_18.OnHintDeactivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintDeactivated_17);
         }
      }
   }
   
   /// <summary>
   /// Has an empty body, so the calls from both sync paths and from Update do no work.
   /// </summary>
   private void SyncEventListeners() {
   }
   
   /// <summary>
   /// Removes the handlers using new delegate instances. C# delegate removal matches by target and
   /// method, so these undo the earlier subscriptions. A host without the listener component is
   /// skipped. The connections themselves are kept so OnEnable can resubscribe through them.
   /// </summary>
   private void UnregisterEventListeners() {
      if (null != owner_Connection_1) {
         EasyTouch_On_SimpleTap instanceCSharpRef_owner_Connection_1 = owner_Connection_1.GetComponent<EasyTouch_On_SimpleTap>();
         if (null != instanceCSharpRef_owner_Connection_1) {
            instanceCSharpRef_owner_Connection_1.OnSimpleTap -= new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_2);
         }
      }
      
      if (null != owner_Connection_18) {
         uScript_InteractionsEvent instanceCSharpRef_owner_Connection_18 = owner_Connection_18.GetComponent<uScript_InteractionsEvent>();
         if (null != instanceCSharpRef_owner_Connection_18) {
            instanceCSharpRef_owner_Connection_18.OnHintActivated -= new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintActivated_17);
            instanceCSharpRef_owner_Connection_18.OnHintDeactivated -= new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintDeactivated_17);
         }
      }
   }


   /// <summary>
   /// Passes the host to every node and points all three owner connections at it. This must run
   /// before OnEnable, because RegisterForUnityHooks subscribes only through connections that are
   /// already non-null.
   /// </summary>
   public override void SetParent(GameObject g) {
      parentGameObject = g;
         logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0.SetParent(g);
         logic_uScriptAct_ChangeEntityStatus_uScriptAct_ChangeEntityStatus_3.SetParent(g);
         logic_uScriptCon_IsNull_uScriptCon_IsNull_5.SetParent(g);
         logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_6.SetParent(g);
         logic_uScriptAct_Log_uScriptAct_Log_7.SetParent(g);
         logic_uScriptCon_CompareString_uScriptCon_CompareString_10.SetParent(g);
         logic_uScript_GraphEvents_uScript_GraphEvents_11.SetParent(g);
         logic_uScriptAct_GetTransform_uScriptAct_GetTransform_13.SetParent(g);
         logic_uScriptAct_SetBool_uScriptAct_SetBool_16.SetParent(g);
      owner_Connection_1 = parentGameObject;
      owner_Connection_12 = parentGameObject;
      owner_Connection_18 = parentGameObject;

   }
   /// <summary>
   /// Subscribes the three graph-event handlers once per instance; OnDestroy removes the same
   /// three.
   /// </summary>
   public void Awake() {
        logic_uScript_GraphEvents_uScript_GraphEvents_11.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_11);
        logic_uScript_GraphEvents_uScript_GraphEvents_11.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_11);
        logic_uScript_GraphEvents_uScript_GraphEvents_11.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_11);
   }
   public void Start() {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
   }
   /// <summary>
   /// Tap and hint handlers are attached, and the flag set, before the graph-events node gets its
   /// OnEnable call.
   /// </summary>
   public void OnEnable() {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_uScript_GraphEvents_uScript_GraphEvents_11.OnEnable();
   }
   /// <summary>
   /// Reverses OnEnable: the graph-events node is disabled first, then the handlers are removed and
   /// the flag cleared, so the next OnEnable registers again.
   /// </summary>
   public void OnDisable() {
      logic_uScript_GraphEvents_uScript_GraphEvents_11.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   public void Update() {
      SyncEventListeners();
   }
   public void OnDestroy() {
      // The node gets its OnDestroy call while the graph handlers are still attached, and they are
      // detached afterwards.
      logic_uScript_GraphEvents_uScript_GraphEvents_11.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_11.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_11);
        logic_uScript_GraphEvents_uScript_GraphEvents_11.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_11);
        logic_uScript_GraphEvents_uScript_GraphEvents_11.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_11);
   }
   /// <summary>
   /// Copies every tap argument into fields before relaying, so the chain reads them as event
   /// outputs; Relay_OnSimpleTap_2 takes the picked object from them.
   /// </summary>
   void Instance_OnSimpleTap_2(object o, EasyTouch_On_SimpleTap.OnSimpleTapEventArgs e) {
        event_UnityEngine_GameObject_g_TargetGesture_2 = e.g_TargetGesture;
        event_UnityEngine_GameObject_i_FingerIndex_2 = e.i_FingerIndex;
        event_UnityEngine_GameObject_i_TouchCount_2 = e.i_TouchCount;
        event_UnityEngine_GameObject_v2_StartPosition_2 = e.v2_StartPosition;
        event_UnityEngine_GameObject_v3_StartPosition_2 = e.v3_StartPosition;
        event_UnityEngine_GameObject_v2_Position_2 = e.v2_Position;
        event_UnityEngine_GameObject_v3_Position_2 = e.v3_Position;
        event_UnityEngine_GameObject_v2_DeltaPosition_2 = e.v2_DeltaPosition;
        event_UnityEngine_GameObject_v3_DeltaPosition_2 = e.v3_DeltaPosition;
        event_UnityEngine_GameObject_f_ActionTime_2 = e.f_ActionTime;
        event_UnityEngine_GameObject_f_DeltaTime_2 = e.f_DeltaTime;
        event_UnityEngine_GameObject_etsw_SwipeDirection_2 = e.etsw_SwipeDirection;
        event_UnityEngine_GameObject_f_SwipeLength_2 = e.f_SwipeLength;
        event_UnityEngine_GameObject_v2_SwipeVector_2 = e.v2_SwipeVector;
        event_UnityEngine_GameObject_v3_SwipeVector_2 = e.v3_SwipeVector;
        event_UnityEngine_GameObject_f_DeltaPinch_2 = e.f_DeltaPinch;
        event_UnityEngine_GameObject_f_TwistAngle_2 = e.f_TwistAngle;
        event_UnityEngine_GameObject_f_TwoFingerDistance_2 = e.f_TwoFingerDistance;
        event_UnityEngine_GameObject_go_PickedObject_2 = e.go_PickedObject;
        event_UnityEngine_GameObject_c_PickedCamera_2 = e.c_PickedCamera;
        event_UnityEngine_GameObject_b_GUICamera_2 = e.b_GUICamera;
        event_UnityEngine_GameObject_b_IsOverGUI_2 = e.b_IsOverGUI;
        event_UnityEngine_GameObject_go_PickedUIElement_2 = e.go_PickedUIElement;
        event_UnityEngine_GameObject_f_AltitudeAngle_2 = e.f_AltitudeAngle;
        event_UnityEngine_GameObject_f_AzimuthAngle_2 = e.f_AzimuthAngle;
        event_UnityEngine_GameObject_f_MaximumPossiblePressure_2 = e.f_MaximumPossiblePressure;
        event_UnityEngine_GameObject_f_pressure_2 = e.f_pressure;
        event_UnityEngine_GameObject_f_Radius_2 = e.f_Radius;
        event_UnityEngine_GameObject_f_RadiusVariance_2 = e.f_RadiusVariance;
        event_UnityEngine_GameObject_et_Type_2 = e.et_Type;
        event_UnityEngine_GameObject_b_OverUIElement_2 = e.b_OverUIElement;
      Relay_OnSimpleTap_2();
   }
   /// <summary>
   /// The two hint handlers write the same fields and differ only in the relay they call: this one
   /// sets local_9 true, the next one sets it false.
   /// </summary>
   void Instance_OnHintActivated_17(object o, InteractionHintEventArgs e) {
        event_UnityEngine_GameObject_InteractionType_17 = e.InteractionType;
        event_UnityEngine_GameObject_MaxTapsCount_17 = e.MaxTapsCount;
        event_UnityEngine_GameObject_MaxDragTime_17 = e.MaxDragTime;
      Relay_OnHintActivated_17();
   }
   void Instance_OnHintDeactivated_17(object o, InteractionHintEventArgs e) {
        event_UnityEngine_GameObject_InteractionType_17 = e.InteractionType;
        event_UnityEngine_GameObject_MaxTapsCount_17 = e.MaxTapsCount;
        event_UnityEngine_GameObject_MaxDragTime_17 = e.MaxDragTime;
      Relay_OnHintDeactivated_17();
   }
   /// <summary>
   /// Graph-event callbacks ignore their arguments and only forward to the matching relay.
   /// </summary>
   void uScript_GraphEvents_uScriptEnable_11(object o, System.EventArgs e) {
      Relay_uScriptEnable_11();
   }
   void uScript_GraphEvents_uScriptDisable_11(object o, System.EventArgs e) {
      Relay_uScriptDisable_11();
   }
   void uScript_GraphEvents_uScriptDestroy_11(object o, System.EventArgs e) {
      Relay_uScriptDestroy_11();
   }
   /// <summary>
   /// Last step before logging: reports a Tap interaction on the host and, when the node's Out is
   /// set, logs the host through Relay_In_7.
   /// </summary>
   void Relay_In_0() {
      logic_uScriptAct_EntityInteracted_target_0 = owner_Connection_1;
      logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0.In(logic_uScriptAct_EntityInteracted_target_0, logic_uScriptAct_EntityInteracted_type_0);
      if (logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0.Out)
      {
         Relay_In_7();
      }
   }
   
   /// <summary>
   /// Entry of the tap chain: stores the picked object as the selection and hands it to the null
   /// check.
   /// </summary>
   void Relay_OnSimpleTap_2() {
      local_SelectedObject_UnityEngine_GameObject = event_UnityEngine_GameObject_go_PickedObject_2;
      if (local_SelectedObject_UnityEngine_GameObject_previous != local_SelectedObject_UnityEngine_GameObject || !m_RegisteredForEvents) {
         local_SelectedObject_UnityEngine_GameObject_previous = local_SelectedObject_UnityEngine_GameObject;
      }
      Relay_In_5();
   }
   
   /// <summary>
   /// Sets the host's status to Collectable and continues to Relay_In_0 when Out is set. Both
   /// outcomes of the Sound check reach this method: directly when Sound is "null", and after the
   /// sound otherwise.
   /// </summary>
   void Relay_In_3() {
      logic_uScriptAct_ChangeEntityStatus_target_3 = owner_Connection_1;
      logic_uScriptAct_ChangeEntityStatus_uScriptAct_ChangeEntityStatus_3.In(logic_uScriptAct_ChangeEntityStatus_target_3, logic_uScriptAct_ChangeEntityStatus_status_3);
      if (logic_uScriptAct_ChangeEntityStatus_uScriptAct_ChangeEntityStatus_3.Out)
      {
         Relay_In_0();
      }
   }
   
   /// <summary>
   /// Loads the selection into slot 0 of the node's target array. On the first tap the array has
   /// length 0, so 0 &lt;= 0 resizes it to length 1. Later taps find length 1, skip the resize and
   /// overwrite slot 0.
   /// </summary>
   void Relay_In_5() {
      {
         int index = 0;
         if (local_SelectedObject_UnityEngine_GameObject_previous != local_SelectedObject_UnityEngine_GameObject || !m_RegisteredForEvents) {
            local_SelectedObject_UnityEngine_GameObject_previous = local_SelectedObject_UnityEngine_GameObject;
         }
         if (logic_uScriptCon_IsNull_Target_5.Length <= index) {
              Array.Resize(ref logic_uScriptCon_IsNull_Target_5, index + 1);
         }
         logic_uScriptCon_IsNull_Target_5[index++] = local_SelectedObject_UnityEngine_GameObject;
      }
      logic_uScriptCon_IsNull_uScriptCon_IsNull_5.In(logic_uScriptCon_IsNull_Target_5);
      // Only IsNotNull continues, so a tap whose picked object is null ends the chain here.
      if (logic_uScriptCon_IsNull_uScriptCon_IsNull_5.IsNotNull)
      {
         Relay_In_6();
      }
   }
   
   /// <summary>
   /// Compares the selection with the host and continues only on Same. A tap whose picked object is
   /// some other object stops here, so it neither plays a sound nor changes this host's status.
   /// </summary>
   void Relay_In_6() {
      if (local_SelectedObject_UnityEngine_GameObject_previous != local_SelectedObject_UnityEngine_GameObject || !m_RegisteredForEvents) {
         local_SelectedObject_UnityEngine_GameObject_previous = local_SelectedObject_UnityEngine_GameObject;
      }
      logic_uScriptCon_CompareGameObjects_A_6 = local_SelectedObject_UnityEngine_GameObject;
      logic_uScriptCon_CompareGameObjects_B_6 = owner_Connection_1;
      logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_6.In(logic_uScriptCon_CompareGameObjects_A_6, logic_uScriptCon_CompareGameObjects_B_6, logic_uScriptCon_CompareGameObjects_CompareByTag_6, logic_uScriptCon_CompareGameObjects_CompareByName_6, logic_uScriptCon_CompareGameObjects_ReportNull_6);
      if (logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_6.Same)
      {
         Relay_In_10();
      }
   }
   
   /// <summary>
   /// Uses the same one-slot array pattern as Relay_In_5, with the host in slot 0. The log step has
   /// no continuation, so it ends the tap chain.
   /// </summary>
   void Relay_In_7() {
      {
         int index = 0;
         if (logic_uScriptAct_Log_Target_7.Length <= index) {
              Array.Resize(ref logic_uScriptAct_Log_Target_7, index + 1);
         }
         logic_uScriptAct_Log_Target_7[index++] = owner_Connection_1;
      }
      logic_uScriptAct_Log_uScriptAct_Log_7.In(logic_uScriptAct_Log_Prefix_7, logic_uScriptAct_Log_Target_7, logic_uScriptAct_Log_Postfix_7);
   }
   
   /// <summary>
   /// Example: with Sound left at "null", A equals B, so only Relay_In_3 runs. With Sound set to
   /// any other name, the Different output plays that sound first, and the sound relay then calls
   /// the same status change.
   /// </summary>
   void Relay_In_10() {
      logic_uScriptCon_CompareString_A_10 = Sound;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_10.In(logic_uScriptCon_CompareString_A_10, logic_uScriptCon_CompareString_B_10);
      if (logic_uScriptCon_CompareString_uScriptCon_CompareString_10.Same)
      {
         Relay_In_3();
      }
      if (logic_uScriptCon_CompareString_uScriptCon_CompareString_10.Different)
      {
         Relay_PlaySound3DAtTransform_15();
      }
   }
   
   /// <summary>
   /// Graph enable only captures the host transform; the disable and destroy relays have empty
   /// bodies.
   /// </summary>
   void Relay_uScriptEnable_11() {
      Relay_In_13();
   }
   void Relay_uScriptDisable_11() {
   }
   void Relay_uScriptDestroy_11() {
   }
   /// <summary>
   /// Reads owner_Connection_12's transform through the node's out parameter and stores it in
   /// local_14, the sound's source transform. The node's Out flag is not checked.
   /// </summary>
   void Relay_In_13() {
      logic_uScriptAct_GetTransform_Target_13 = owner_Connection_12;
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_13.In(logic_uScriptAct_GetTransform_Target_13, out logic_uScriptAct_GetTransform_targetTransform_13);
      local_14_UnityEngine_Transform = logic_uScriptAct_GetTransform_targetTransform_13;
   }
   
   /// <summary>
   /// Plays the sound named by Sound at local_14 with the fixed arguments above. It then continues
   /// to Relay_In_3 unconditionally, whatever the play result.
   /// </summary>
   void Relay_PlaySound3DAtTransform_15() {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_15 = Sound;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_15 = local_14_UnityEngine_Transform;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_15 = DarkTonic.MasterAudio.MasterAudio.PlaySound3DAtTransform(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_15, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_15);
      Relay_In_3();
   }
   
   /// <summary>
   /// Sets the SetBool target true through the out parameter and copies it into local_9;
   /// Relay_False_16 does the same with false.
   /// </summary>
   void Relay_True_16() {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_16.True(out logic_uScriptAct_SetBool_Target_16);
      local_9_System_Boolean = logic_uScriptAct_SetBool_Target_16;
   }
   
   void Relay_False_16() {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_16.False(out logic_uScriptAct_SetBool_Target_16);
      local_9_System_Boolean = logic_uScriptAct_SetBool_Target_16;
   }
   
   /// <summary>
   /// Hint activation maps to true and deactivation to false. Both go through the shared SetBool
   /// node, so local_9 holds whichever hint event fired last.
   /// </summary>
   void Relay_OnHintActivated_17() {
      Relay_True_16();
   }
   
   void Relay_OnHintDeactivated_17() {
      Relay_False_16();
   }
   
}
