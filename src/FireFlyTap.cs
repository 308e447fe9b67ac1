/*
 * Reacts to a single tap on its parent object by running a fixed chain of steps on that object.
 * When the tapped object is the parent itself, it switches off the parent's collider, sets a
 * random rotation, fires the FrogTrigger animator trigger and sends the parent's NavMeshAgent
 * toward the ghost object's position. It then starts a 1.8 second delay that may play a sound and
 * finally switches the collider back on. Each step is a Relay_ method that loads fields into a
 * logic node and calls the next Relay_ when that node's output flag is true, so control passes
 * down one call stack. The delay is the only part spread over frames: Relay_In_12 raises a flag
 * that Update polls through Relay_DrivenDelay_12. SetParent fills the owner_Connection fields,
 * which supply the tap source and every target in the chain, and the lifecycle methods add and
 * remove handlers in matching pairs.
 */
using UnityEngine;
using System;

/// <summary>
/// Graph class whose fields hold the inputs and outputs of each logic node between calls, so one
/// Relay_ method can read what an earlier one stored.
/// </summary>
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
[System.Serializable]
public class FireFlyTap : uScriptLogic
{
   /// <summary>
   /// Set by SetParent and copied into the three owner_Connection fields; every target object in
   /// the chain comes from it.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// False until OnEnable or Start has run the hook setup, and reset to false by OnDisable. It
   /// keeps the tap handler from being subscribed again while it is already attached, and it forces
   /// the _previous fields to resync.
   /// </summary>
   private bool m_RegisteredForEvents = false;
   /// <summary>
   /// This object's position becomes the NavMeshAgent destination in Relay_In_8; ghost_previous
   /// only mirrors it.
   /// </summary>
   public GameObject ghost = default(GameObject);
   private GameObject ghost_previous = default(GameObject);
   /// <summary>
   /// Holds the object picked by the last tap, which Relay_In_0 compares against the parent.
   /// </summary>
   private GameObject local_3_UnityEngine_GameObject = default(GameObject);
   private GameObject local_3_UnityEngine_GameObject_previous = default(GameObject);
   /// <summary>
   /// Destination buffer: Relay_In_8 writes the ghost position here and Relay_SetDestination_6
   /// reads it.
   /// </summary>
   private Vector3 local_itogPosition_UnityEngine_Vector3 = new Vector3( (float)(0), (float)(0), (float)(0) );
   /// <summary>
   /// Transform of owner_Connection_38, filled by Relay_In_37 and used as the sound source; it
   /// stays null until the graph enable event has reached Relay_In_37.
   /// </summary>
   private Transform local_40_UnityEngine_Transform = default(Transform);
   /// <summary>
   /// Three references to the parent. _2 is the tap source and the target of the collider
   /// switch-off, the rotation and the animator trigger. _13 carries the NavMeshAgent and the
   /// collider switch-on after the delay. _38 supplies the sound transform.
   /// </summary>
   private GameObject owner_Connection_2 = default(GameObject);
   private GameObject owner_Connection_13 = default(GameObject);
   private GameObject owner_Connection_38 = default(GameObject);
   /// <summary>
   /// Sound name passed to MasterAudio. Relay_In_34 compares it against the literal text "null",
   /// not a null reference, so leaving the default plays nothing.
   /// </summary>
   [MultilineAttribute(3)]
   public string Sound = "null";
   uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_0 = new uScriptCon_CompareGameObjects();
   private GameObject logic_uScriptCon_CompareGameObjects_A_0 = default(GameObject);
   private GameObject logic_uScriptCon_CompareGameObjects_B_0 = default(GameObject);
   /// <summary>
   /// Tag and name comparison are both switched off here; Relay_In_0 acts only on the node's Same
   /// output.
   /// </summary>
   private bool logic_uScriptCon_CompareGameObjects_CompareByTag_0 = (bool)false;
   private bool logic_uScriptCon_CompareGameObjects_CompareByName_0 = (bool)false;
   private bool logic_uScriptCon_CompareGameObjects_ReportNull_0 = (bool)true;
   private bool logic_uScriptCon_CompareGameObjects_Same_0 = (bool)true;
   private bool logic_uScriptCon_CompareGameObjects_Different_0 = (bool)true;
   uScriptAct_AnimatorSetParameterTrigger logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1 = new uScriptAct_AnimatorSetParameterTrigger( );
   /// <summary>
   /// Target arrays begin empty. The Relay_ methods grow each one to a single slot on first use and
   /// then overwrite slot 0 on every call.
   /// </summary>
   private GameObject[] logic_uScriptAct_AnimatorSetParameterTrigger_Target_1 = new GameObject[] {};
   private string logic_uScriptAct_AnimatorSetParameterTrigger_Name_1 = (string)"FrogTrigger";
   private bool logic_uScriptAct_AnimatorSetParameterTrigger_Out_1 = (bool)true;
   uScriptAct_SetRandomRotation logic_uScriptAct_SetRandomRotation_uScriptAct_SetRandomRotation_5 = new uScriptAct_SetRandomRotation( );
   private GameObject[] logic_uScriptAct_SetRandomRotation_Target_5 = new GameObject[] {};
   /// <summary>
   /// Each axis has a range of 0 to 360, and Relay_In_5 passes the preserve flags below as true for
   /// X and Z and false for Y.
   /// </summary>
   private float logic_uScriptAct_SetRandomRotation_MinX_5 = (float)0;
   private float logic_uScriptAct_SetRandomRotation_MaxX_5 = (float)360;
   private float logic_uScriptAct_SetRandomRotation_MinY_5 = (float)0;
   private float logic_uScriptAct_SetRandomRotation_MaxY_5 = (float)360;
   private float logic_uScriptAct_SetRandomRotation_MinZ_5 = (float)0;
   private float logic_uScriptAct_SetRandomRotation_MaxZ_5 = (float)360;
   private bool logic_uScriptAct_SetRandomRotation_PreserveX_Axis_5 = (bool)true;
   private bool logic_uScriptAct_SetRandomRotation_PreserveY_Axis_5 = (bool)false;
   private bool logic_uScriptAct_SetRandomRotation_PreserveZ_Axis_5 = (bool)true;
   private bool logic_uScriptAct_SetRandomRotation_Out_5 = (bool)true;
   uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_8 = new uScriptAct_GetPositionAndRotation( );
   private GameObject logic_uScriptAct_GetPositionAndRotation_Target_8 = default(GameObject);
   private bool logic_uScriptAct_GetPositionAndRotation_GetLocal_8 = (bool)false;
   private Vector3 logic_uScriptAct_GetPositionAndRotation_Position_8 = default(Vector3);
   private Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_8 = default(Quaternion);
   private Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_8 = default(Vector3);
   private Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_8 = default(Vector3);
   private Vector3 logic_uScriptAct_GetPositionAndRotation_Up_8 = default(Vector3);
   private Vector3 logic_uScriptAct_GetPositionAndRotation_Right_8 = default(Vector3);
   private bool logic_uScriptAct_GetPositionAndRotation_Out_8 = (bool)true;
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10 = new uScriptAct_ToggleComponent( );
   private GameObject[] logic_uScriptAct_ToggleComponent_Target_10 = new GameObject[] {};
   /// <summary>
   /// Nodes 10 and 11 both act on the component named collider. Node 10 acts on owner_Connection_2
   /// before the move, and node 11 on owner_Connection_13 after the delay.
   /// </summary>
   private string[] logic_uScriptAct_ToggleComponent_ComponentName_10 = new string[] {"collider"};
   private bool logic_uScriptAct_ToggleComponent_Out_10 = (bool)true;
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11 = new uScriptAct_ToggleComponent( );
   private GameObject[] logic_uScriptAct_ToggleComponent_Target_11 = new GameObject[] {};
   private string[] logic_uScriptAct_ToggleComponent_ComponentName_11 = new string[] {"collider"};
   private bool logic_uScriptAct_ToggleComponent_Out_11 = (bool)true;
   uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_12 = new uScriptAct_Delay( );
   /// <summary>
   /// Delay length in seconds between the navmesh move and the collider being switched back on.
   /// </summary>
   private float logic_uScriptAct_Delay_Duration_12 = 1.8f;
   private bool logic_uScriptAct_Delay_SingleFrame_12 = (bool)false;
   private bool logic_uScriptAct_Delay_Immediate_12 = (bool)true;
   private bool logic_uScriptAct_Delay_AfterDelay_12 = (bool)true;
   private bool logic_uScriptAct_Delay_Stopped_12 = (bool)true;
   /// <summary>
   /// Set true by Relay_In_12 and Relay_Stop_12. While it is true, each Update calls
   /// Relay_DrivenDelay_12, which replaces it with the node's DrivenDelay result.
   /// </summary>
   private bool logic_uScriptAct_Delay_DrivenDelay_12 = false;
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_34 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_34 = string.Empty;
   /// <summary>
   /// Fixed text that Sound is compared with; a match suppresses playback.
   /// </summary>
   private string logic_uScriptCon_CompareString_B_34 = "null";
   private bool logic_uScriptCon_CompareString_Same_34 = (bool)true;
   private bool logic_uScriptCon_CompareString_Different_34 = (bool)true;
   uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_35 = new uScript_GraphEvents( );
   uScriptAct_GetTransform logic_uScriptAct_GetTransform_uScriptAct_GetTransform_37 = new uScriptAct_GetTransform( );
   private GameObject logic_uScriptAct_GetTransform_Target_37 = default(GameObject);
   private Transform logic_uScriptAct_GetTransform_targetTransform_37 = default(Transform);
   private bool logic_uScriptAct_GetTransform_Out_37 = (bool)true;
   /// <summary>
   /// Copies of the tap event arguments, refreshed on every tap; only the picked object among them
   /// is read again in this class.
   /// </summary>
   private HedgehogTeam.EasyTouch.Gesture event_UnityEngine_GameObject_g_TargetGesture_4 = default(HedgehogTeam.EasyTouch.Gesture);
   private int event_UnityEngine_GameObject_i_FingerIndex_4 = default(int);
   private int event_UnityEngine_GameObject_i_TouchCount_4 = default(int);
   private Vector2 event_UnityEngine_GameObject_v2_StartPosition_4 = new Vector2( (float)(0), (float)(0) );
   private Vector3 event_UnityEngine_GameObject_v3_StartPosition_4 = new Vector3( (float)(0), (float)(0), (float)(0) );
   private Vector2 event_UnityEngine_GameObject_v2_Position_4 = new Vector2( (float)(0), (float)(0) );
   private Vector3 event_UnityEngine_GameObject_v3_Position_4 = new Vector3( (float)(0), (float)(0), (float)(0) );
   private Vector2 event_UnityEngine_GameObject_v2_DeltaPosition_4 = new Vector2( (float)(0), (float)(0) );
   private Vector3 event_UnityEngine_GameObject_v3_DeltaPosition_4 = new Vector3( (float)(0), (float)(0), (float)(0) );
   private float event_UnityEngine_GameObject_f_ActionTime_4 = default(float);
   private float event_UnityEngine_GameObject_f_DeltaTime_4 = default(float);
   private HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection event_UnityEngine_GameObject_etsw_SwipeDirection_4 = default(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection);
   private float event_UnityEngine_GameObject_f_SwipeLength_4 = default(float);
   private Vector2 event_UnityEngine_GameObject_v2_SwipeVector_4 = new Vector2( (float)(0), (float)(0) );
   private Vector3 event_UnityEngine_GameObject_v3_SwipeVector_4 = new Vector3( (float)(0), (float)(0), (float)(0) );
   private float event_UnityEngine_GameObject_f_DeltaPinch_4 = default(float);
   private float event_UnityEngine_GameObject_f_TwistAngle_4 = default(float);
   private float event_UnityEngine_GameObject_f_TwoFingerDistance_4 = default(float);
   private GameObject event_UnityEngine_GameObject_go_PickedObject_4 = default(GameObject);
   private Camera event_UnityEngine_GameObject_c_PickedCamera_4 = default(Camera);
   private bool event_UnityEngine_GameObject_b_GUICamera_4 = default(bool);
   private bool event_UnityEngine_GameObject_b_IsOverGUI_4 = default(bool);
   private GameObject event_UnityEngine_GameObject_go_PickedUIElement_4 = default(GameObject);
   private float event_UnityEngine_GameObject_f_AltitudeAngle_4 = default(float);
   private float event_UnityEngine_GameObject_f_AzimuthAngle_4 = default(float);
   private float event_UnityEngine_GameObject_f_MaximumPossiblePressure_4 = default(float);
   private float event_UnityEngine_GameObject_f_pressure_4 = default(float);
   private float event_UnityEngine_GameObject_f_Radius_4 = default(float);
   private float event_UnityEngine_GameObject_f_RadiusVariance_4 = default(float);
   private HedgehogTeam.EasyTouch.EasyTouch.EvtType event_UnityEngine_GameObject_et_Type_4 = default(HedgehogTeam.EasyTouch.EasyTouch.EvtType);
   private bool event_UnityEngine_GameObject_b_OverUIElement_4 = default(bool);
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_6 = default(bool);
   /// <summary>
   /// Destination handed to NavMeshAgent.SetDestination; _Return_6 stores what that call returned.
   /// </summary>
   private Vector3 method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_6 = default(Vector3);
   private Transform method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_39 = default(Transform);
   /// <summary>
   /// Arguments for MasterAudio.PlaySound3DAtTransform. sType comes from Sound and sourceTrans from
   /// the cached parent transform. Volume stays 1, pitch and schedule time stay null, the delay
   /// stays 0 and the variation name stays empty.
   /// </summary>
   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_39 = (string)"";
   private System.Nullable<float> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_39 = default(System.Nullable<float>);
   private float method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_39 = (float)1;
   private float method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_39 = default(float);
   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_39 = (string)"";
   private System.Nullable<double> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_39 = default(System.Nullable<double>);
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_39 = default(bool);
   private bool method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_39 = default(bool);
   private DarkTonic.MasterAudio.PlaySoundResult method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_39 = default(DarkTonic.MasterAudio.PlaySoundResult);
   /// <summary>
   /// Start-time hook setup. It refreshes the _previous mirrors, then reloads all three owner
   /// fields from parentGameObject and subscribes the tap handler, but only if owner_Connection_2
   /// is null or hooks are not yet registered. Once m_RegisteredForEvents is true, the subscription
   /// block runs only when owner_Connection_2 is null, which is the case where
   /// RegisterForUnityHooks could not subscribe.
   /// </summary>
   void SyncUnityHooks()
   {
      SyncEventListeners();
      // The _previous fields are written here and in matching checks elsewhere, and they are read
      // only by these same comparisons.
      if (((local_3_UnityEngine_GameObject_previous) != (local_3_UnityEngine_GameObject)) || (m_RegisteredForEvents == (bool)(false)))
      {
         local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
      }
      if (((ghost_previous) != (ghost)) || (m_RegisteredForEvents == (bool)(false)))
      {
         ghost_previous = ghost;
      }
      if (((null == (owner_Connection_2)) || (m_RegisteredForEvents == (bool)(false))))
      {
         owner_Connection_2 = parentGameObject as GameObject;
         if ((null != (owner_Connection_2)))
         {
            EasyTouch_On_SimpleTap instance_EasyTouch_On_SimpleTap_4 = owner_Connection_2.GetComponent<EasyTouch_On_SimpleTap>();
            // A listener component is added to the parent when it has none, so a parent set up
            // without one still produces tap events.
            if ((null == (instance_EasyTouch_On_SimpleTap_4)))
            {
               instance_EasyTouch_On_SimpleTap_4 = owner_Connection_2.AddComponent<EasyTouch_On_SimpleTap>();
            }
            if ((null != (instance_EasyTouch_On_SimpleTap_4)))
            {
               instance_EasyTouch_On_SimpleTap_4.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_4);
            }
         }
      }
      if (((null == (owner_Connection_13)) || (m_RegisteredForEvents == (bool)(false))))
      {
         owner_Connection_13 = parentGameObject as GameObject;
      }
      if (((null == (owner_Connection_38)) || (m_RegisteredForEvents == (bool)(false))))
      {
         owner_Connection_38 = parentGameObject as GameObject;
      }
   }
   
   /// <summary>
   /// Subscribes the tap handler only when hooks are not yet registered and owner_Connection_2 is
   /// already set. Unlike SyncUnityHooks it never reloads the owner fields, so without an earlier
   /// SetParent it subscribes nothing and leaves that to Start.
   /// </summary>
   void RegisterForUnityHooks()
   {
      SyncEventListeners();
      if (((local_3_UnityEngine_GameObject_previous) != (local_3_UnityEngine_GameObject)) || (m_RegisteredForEvents == (bool)(false)))
      {
         local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
      }
      if (((ghost_previous) != (ghost)) || (m_RegisteredForEvents == (bool)(false)))
      {
         ghost_previous = ghost;
      }
      if (((m_RegisteredForEvents == (bool)(false))) && ((null != (owner_Connection_2))))
      {
         EasyTouch_On_SimpleTap instance_EasyTouch_On_SimpleTap_4 = owner_Connection_2.GetComponent<EasyTouch_On_SimpleTap>();
         if ((null == (instance_EasyTouch_On_SimpleTap_4)))
         {
            instance_EasyTouch_On_SimpleTap_4 = owner_Connection_2.AddComponent<EasyTouch_On_SimpleTap>();
         }
         if ((null != (instance_EasyTouch_On_SimpleTap_4)))
         {
            instance_EasyTouch_On_SimpleTap_4.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_4);
         }
      }
   }
   
   /// <summary>
   /// Has no body, so the calls to it in SyncUnityHooks, RegisterForUnityHooks and Update do
   /// nothing.
   /// </summary>
   void SyncEventListeners()
   {
   }
   /// <summary>
   /// Removes the tap handler from the parent's listener component. The new delegate compares equal
   /// to the one added because it has the same target instance and method, so one subscription is
   /// removed.
   /// </summary>
   void UnregisterEventListeners()
   {
      if (null != (owner_Connection_2))
      {
         EasyTouch_On_SimpleTap instance_EasyTouch_On_SimpleTap_4 = owner_Connection_2.GetComponent<EasyTouch_On_SimpleTap>();
         if (null != (instance_EasyTouch_On_SimpleTap_4))
         {
            instance_EasyTouch_On_SimpleTap_4.OnSimpleTap -= new EasyTouch_On_SimpleTap.uScriptEventHandler(Instance_OnSimpleTap_4);
         }
      }
   }
   /// <summary>
   /// Stores the parent, passes it to each logic node and points all three owner_Connection fields
   /// at it. When this runs before OnEnable, RegisterForUnityHooks can subscribe at once; otherwise
   /// SyncUnityHooks reloads the owners from parentGameObject.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
      logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_0.SetParent(g);
      logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1.SetParent(g);
      logic_uScriptAct_SetRandomRotation_uScriptAct_SetRandomRotation_5.SetParent(g);
      logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_8.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_12.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_34.SetParent(g);
      logic_uScript_GraphEvents_uScript_GraphEvents_35.SetParent(g);
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_37.SetParent(g);
      owner_Connection_2 = parentGameObject as GameObject;
      owner_Connection_13 = parentGameObject as GameObject;
      owner_Connection_38 = parentGameObject as GameObject;
   }
   /// <summary>
   /// Connects the toggle nodes' output events and the graph enable, disable and destroy events to
   /// their handlers; OnDestroy removes the same nine subscriptions.
   /// </summary>
   public void Awake()
   {
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.OnOut += uScriptAct_ToggleComponent_OnOut_10;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.OffOut += uScriptAct_ToggleComponent_OffOut_10;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.ToggleOut += uScriptAct_ToggleComponent_ToggleOut_10;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.OnOut += uScriptAct_ToggleComponent_OnOut_11;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.OffOut += uScriptAct_ToggleComponent_OffOut_11;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.ToggleOut += uScriptAct_ToggleComponent_ToggleOut_11;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.uScriptEnable += uScript_GraphEvents_uScriptEnable_35;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.uScriptDisable += uScript_GraphEvents_uScriptDisable_35;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.uScriptDestroy += uScript_GraphEvents_uScriptDestroy_35;
   }
   /// <summary>
   /// The flag is raised only after SyncUnityHooks, so that call can still see the unregistered
   /// state on its first pass.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
   }
   /// <summary>
   /// Registers the tap hook before raising the flag, then forwards OnEnable to the graph events
   /// node, whose uScriptEnable event is the only path to Relay_In_37 and the cached sound
   /// transform.
   /// </summary>
   public void OnEnable()
   {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.OnEnable();
   }
   /// <summary>
   /// Forwards to the graph node first, then drops the tap subscription and clears the flag, so a
   /// later OnEnable subscribes again.
   /// </summary>
   public void OnDisable()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_35.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   /// <summary>
   /// Polls the delay only while its flag is set; the flag drops once the node's DrivenDelay()
   /// returns false.
   /// </summary>
   public void Update()
   {
      SyncEventListeners();
      if (logic_uScriptAct_Delay_DrivenDelay_12){Relay_DrivenDelay_12();} ;
   }
   /// <summary>
   /// Calls the graph node's OnDestroy before the handlers are removed, so any uScriptDestroy it
   /// raises still reaches Relay_uScriptDestroy_35.
   /// </summary>
   public void OnDestroy()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_35.OnDestroy();
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.OnOut -= uScriptAct_ToggleComponent_OnOut_10;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.OffOut -= uScriptAct_ToggleComponent_OffOut_10;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.ToggleOut -= uScriptAct_ToggleComponent_ToggleOut_10;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.OnOut -= uScriptAct_ToggleComponent_OnOut_11;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.OffOut -= uScriptAct_ToggleComponent_OffOut_11;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.ToggleOut -= uScriptAct_ToggleComponent_ToggleOut_11;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.uScriptEnable -= uScript_GraphEvents_uScriptEnable_35;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.uScriptDisable -= uScript_GraphEvents_uScriptDisable_35;
      logic_uScript_GraphEvents_uScript_GraphEvents_35.uScriptDestroy -= uScript_GraphEvents_uScriptDestroy_35;
   }
   /// <summary>
   /// Copies every tap argument into fields before relaying, because the Relay_ chain reads its
   /// inputs from fields rather than parameters.
   /// </summary>
   private void Instance_OnSimpleTap_4(object o, EasyTouch_On_SimpleTap.OnSimpleTapEventArgs e)
   {
      event_UnityEngine_GameObject_g_TargetGesture_4 = e.g_TargetGesture;
      event_UnityEngine_GameObject_i_FingerIndex_4 = e.i_FingerIndex;
      event_UnityEngine_GameObject_i_TouchCount_4 = e.i_TouchCount;
      event_UnityEngine_GameObject_v2_StartPosition_4 = e.v2_StartPosition;
      event_UnityEngine_GameObject_v3_StartPosition_4 = e.v3_StartPosition;
      event_UnityEngine_GameObject_v2_Position_4 = e.v2_Position;
      event_UnityEngine_GameObject_v3_Position_4 = e.v3_Position;
      event_UnityEngine_GameObject_v2_DeltaPosition_4 = e.v2_DeltaPosition;
      event_UnityEngine_GameObject_v3_DeltaPosition_4 = e.v3_DeltaPosition;
      event_UnityEngine_GameObject_f_ActionTime_4 = e.f_ActionTime;
      event_UnityEngine_GameObject_f_DeltaTime_4 = e.f_DeltaTime;
      event_UnityEngine_GameObject_etsw_SwipeDirection_4 = e.etsw_SwipeDirection;
      event_UnityEngine_GameObject_f_SwipeLength_4 = e.f_SwipeLength;
      event_UnityEngine_GameObject_v2_SwipeVector_4 = e.v2_SwipeVector;
      event_UnityEngine_GameObject_v3_SwipeVector_4 = e.v3_SwipeVector;
      event_UnityEngine_GameObject_f_DeltaPinch_4 = e.f_DeltaPinch;
      event_UnityEngine_GameObject_f_TwistAngle_4 = e.f_TwistAngle;
      event_UnityEngine_GameObject_f_TwoFingerDistance_4 = e.f_TwoFingerDistance;
      event_UnityEngine_GameObject_go_PickedObject_4 = e.go_PickedObject;
      event_UnityEngine_GameObject_c_PickedCamera_4 = e.c_PickedCamera;
      event_UnityEngine_GameObject_b_GUICamera_4 = e.b_GUICamera;
      event_UnityEngine_GameObject_b_IsOverGUI_4 = e.b_IsOverGUI;
      event_UnityEngine_GameObject_go_PickedUIElement_4 = e.go_PickedUIElement;
      event_UnityEngine_GameObject_f_AltitudeAngle_4 = e.f_AltitudeAngle;
      event_UnityEngine_GameObject_f_AzimuthAngle_4 = e.f_AzimuthAngle;
      event_UnityEngine_GameObject_f_MaximumPossiblePressure_4 = e.f_MaximumPossiblePressure;
      event_UnityEngine_GameObject_f_pressure_4 = e.f_pressure;
      event_UnityEngine_GameObject_f_Radius_4 = e.f_Radius;
      event_UnityEngine_GameObject_f_RadiusVariance_4 = e.f_RadiusVariance;
      event_UnityEngine_GameObject_et_Type_4 = e.et_Type;
      event_UnityEngine_GameObject_b_OverUIElement_4 = e.b_OverUIElement;
      Relay_OnSimpleTap_4();
   }
   
   /// <summary>
   /// The six toggle output handlers lead to empty Relay_ methods. The chain instead continues
   /// through each node's Out flag, checked right after the call.
   /// </summary>
   private void uScriptAct_ToggleComponent_OnOut_10(object o, System.EventArgs e)
   {
      Relay_OnOut_10();
   }
   
   private void uScriptAct_ToggleComponent_OffOut_10(object o, System.EventArgs e)
   {
      Relay_OffOut_10();
   }
   
   private void uScriptAct_ToggleComponent_ToggleOut_10(object o, System.EventArgs e)
   {
      Relay_ToggleOut_10();
   }
   
   private void uScriptAct_ToggleComponent_OnOut_11(object o, System.EventArgs e)
   {
      Relay_OnOut_11();
   }
   
   private void uScriptAct_ToggleComponent_OffOut_11(object o, System.EventArgs e)
   {
      Relay_OffOut_11();
   }
   
   private void uScriptAct_ToggleComponent_ToggleOut_11(object o, System.EventArgs e)
   {
      Relay_ToggleOut_11();
   }
   
   /// <summary>
   /// Only the enable event does work, through Relay_In_37; the disable and destroy relays are
   /// empty.
   /// </summary>
   private void uScript_GraphEvents_uScriptEnable_35(object o, System.EventArgs e)
   {
      Relay_uScriptEnable_35();
   }
   
   private void uScript_GraphEvents_uScriptDisable_35(object o, System.EventArgs e)
   {
      Relay_uScriptDisable_35();
   }
   
   private void uScript_GraphEvents_uScriptDestroy_35(object o, System.EventArgs e)
   {
      Relay_uScriptDestroy_35();
   }
   
   
   /// <summary>
   /// Gate at the start of the chain. It compares the tapped object (A) with the parent (B) and
   /// continues to Relay_TurnOff_10 only when the node's Same output is true, so a tap picking some
   /// other object ends here.
   /// </summary>
   void Relay_In_0()
   {
      if (((local_3_UnityEngine_GameObject_previous) != (local_3_UnityEngine_GameObject)) || (m_RegisteredForEvents == (bool)(false)))
      {
         local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
      }
      logic_uScriptCon_CompareGameObjects_A_0 = local_3_UnityEngine_GameObject as GameObject;
      logic_uScriptCon_CompareGameObjects_B_0 = owner_Connection_2 as GameObject;
      logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_0.In(logic_uScriptCon_CompareGameObjects_A_0, logic_uScriptCon_CompareGameObjects_B_0, logic_uScriptCon_CompareGameObjects_CompareByTag_0, logic_uScriptCon_CompareGameObjects_CompareByName_0, logic_uScriptCon_CompareGameObjects_ReportNull_0);
      if ((bool)logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_0.Same)
      {
         Relay_TurnOff_10();
      }
   }
   
   /// <summary>
   /// Sets the animator trigger named FrogTrigger on the parent through node 1, then moves on to
   /// Relay_In_8 when Out is true.
   /// </summary>
   void Relay_In_1()
   {
      {
         {
            int index = 0;
            // On the first call the array has length 0, so Array.Resize makes it length 1 and slot
            // 0 receives the parent. Later calls find length 1, skip the resize and overwrite slot
            // 0.
            if (logic_uScriptAct_AnimatorSetParameterTrigger_Target_1.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_AnimatorSetParameterTrigger_Target_1, index + 1);
            }
            logic_uScriptAct_AnimatorSetParameterTrigger_Target_1[ index++ ] = owner_Connection_2 as GameObject;
         }
         logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1.In(logic_uScriptAct_AnimatorSetParameterTrigger_Target_1, logic_uScriptAct_AnimatorSetParameterTrigger_Name_1);
         if ((bool)logic_uScriptAct_AnimatorSetParameterTrigger_uScriptAct_AnimatorSetParameterTrigger_1.Out)
         {
            Relay_In_8();
         }
      }
   }
   
   /// <summary>
   /// Stores the object picked by the last tap as the comparison input, then starts the chain at
   /// Relay_In_0.
   /// </summary>
   void Relay_OnSimpleTap_4()
   {
      local_3_UnityEngine_GameObject = event_UnityEngine_GameObject_go_PickedObject_4;
      if (((local_3_UnityEngine_GameObject_previous) != (local_3_UnityEngine_GameObject)) || (m_RegisteredForEvents == (bool)(false)))
      {
         local_3_UnityEngine_GameObject_previous = local_3_UnityEngine_GameObject;
      }
      Relay_In_0();
   }
   
   /// <summary>
   /// Applies the random rotation to the parent using the ranges and preserve flags from the
   /// fields, then continues to Relay_In_1 when Out is true.
   /// </summary>
   void Relay_In_5()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_SetRandomRotation_Target_5.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_SetRandomRotation_Target_5, index + 1);
            }
            logic_uScriptAct_SetRandomRotation_Target_5[ index++ ] = owner_Connection_2 as GameObject;
         }
         logic_uScriptAct_SetRandomRotation_uScriptAct_SetRandomRotation_5.In(logic_uScriptAct_SetRandomRotation_Target_5, logic_uScriptAct_SetRandomRotation_MinX_5, logic_uScriptAct_SetRandomRotation_MaxX_5, logic_uScriptAct_SetRandomRotation_MinY_5, logic_uScriptAct_SetRandomRotation_MaxY_5, logic_uScriptAct_SetRandomRotation_MinZ_5, logic_uScriptAct_SetRandomRotation_MaxZ_5, logic_uScriptAct_SetRandomRotation_PreserveX_Axis_5, logic_uScriptAct_SetRandomRotation_PreserveY_Axis_5, logic_uScriptAct_SetRandomRotation_PreserveZ_Axis_5);
         if ((bool)logic_uScriptAct_SetRandomRotation_uScriptAct_SetRandomRotation_5.Out)
         {
            Relay_In_1();
         }
      }
   }
   
   /// <summary>
   /// Sends the parent's NavMeshAgent to the ghost position cached by Relay_In_8. If the parent has
   /// no agent, or SetDestination returns false, the chain still goes on to Relay_In_12, so the
   /// delay, sound and collider switch-on happen either way.
   /// </summary>
   void Relay_SetDestination_6()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_6 = local_itogPosition_UnityEngine_Vector3;
      UnityEngine.AI.NavMeshAgent instance_UnityEngine_GameObject_6 = (owner_Connection_13 as GameObject).GetComponent<UnityEngine.AI.NavMeshAgent>();
      if ((null != (instance_UnityEngine_GameObject_6)))
      {
         method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_6 = instance_UnityEngine_GameObject_6.SetDestination(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_target_6);
      }
      Relay_In_12();
   }
   
   /// <summary>
   /// Reads ghost's position with GetLocal false and stores it before testing Out, so
   /// local_itogPosition is updated even when the agent is not moved.
   /// </summary>
   void Relay_In_8()
   {
      if (((ghost_previous) != (ghost)) || (m_RegisteredForEvents == (bool)(false)))
      {
         ghost_previous = ghost;
      }
      logic_uScriptAct_GetPositionAndRotation_Target_8 = ghost;
      logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_8.In(logic_uScriptAct_GetPositionAndRotation_Target_8, logic_uScriptAct_GetPositionAndRotation_GetLocal_8, out logic_uScriptAct_GetPositionAndRotation_Position_8, out logic_uScriptAct_GetPositionAndRotation_Rotation_8, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_8, out logic_uScriptAct_GetPositionAndRotation_Forward_8, out logic_uScriptAct_GetPositionAndRotation_Up_8, out logic_uScriptAct_GetPositionAndRotation_Right_8);
      local_itogPosition_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_8;
      if ((bool)logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_8.Out)
      {
         Relay_SetDestination_6();
      }
   }
   
   void Relay_OnOut_10()
   {
   }
   
   void Relay_OffOut_10()
   {
   }
   
   void Relay_ToggleOut_10()
   {
   }
   
   /// <summary>
   /// The TurnOn and Toggle variants share node 10's target array with Relay_TurnOff_10 and
   /// continue to Relay_In_5 in the same way. The tap chain enters node 10 through
   /// Relay_TurnOff_10.
   /// </summary>
   void Relay_TurnOn_10()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_10.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_10, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_10[ index++ ] = owner_Connection_2 as GameObject;
         }
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.TurnOn(logic_uScriptAct_ToggleComponent_Target_10, logic_uScriptAct_ToggleComponent_ComponentName_10);
         if ((bool)logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.Out)
         {
            Relay_In_5();
         }
      }
   }
   
   /// <summary>
   /// Disables the collider component on the parent before the rotation, animation and move steps;
   /// Relay_TurnOn_11 enables it again after the delay.
   /// </summary>
   void Relay_TurnOff_10()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_10.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_10, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_10[ index++ ] = owner_Connection_2 as GameObject;
         }
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.TurnOff(logic_uScriptAct_ToggleComponent_Target_10, logic_uScriptAct_ToggleComponent_ComponentName_10);
         if ((bool)logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.Out)
         {
            Relay_In_5();
         }
      }
   }
   
   void Relay_Toggle_10()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_10.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_10, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_10[ index++ ] = owner_Connection_2 as GameObject;
         }
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.Toggle(logic_uScriptAct_ToggleComponent_Target_10, logic_uScriptAct_ToggleComponent_ComponentName_10);
         if ((bool)logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_10.Out)
         {
            Relay_In_5();
         }
      }
   }
   
   void Relay_OnOut_11()
   {
   }
   
   void Relay_OffOut_11()
   {
   }
   
   void Relay_ToggleOut_11()
   {
   }
   
   /// <summary>
   /// Re-enables the collider on owner_Connection_13, which SetParent points at the same parent
   /// object. Node 11 has no follow-up relay, so this ends the chain.
   /// </summary>
   void Relay_TurnOn_11()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_11.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_11, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_11[ index++ ] = owner_Connection_13 as GameObject;
         }
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.TurnOn(logic_uScriptAct_ToggleComponent_Target_11, logic_uScriptAct_ToggleComponent_ComponentName_11);
      }
   }
   
   /// <summary>
   /// The off and toggle variants fill the same one-slot target array as Relay_TurnOn_11 and then
   /// stop.
   /// </summary>
   void Relay_TurnOff_11()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_11.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_11, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_11[ index++ ] = owner_Connection_13 as GameObject;
         }
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.TurnOff(logic_uScriptAct_ToggleComponent_Target_11, logic_uScriptAct_ToggleComponent_ComponentName_11);
      }
   }
   
   void Relay_Toggle_11()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_11.Length <= 0)
            {
               Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_11, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_11[ index++ ] = owner_Connection_13 as GameObject;
         }
         logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_11.Toggle(logic_uScriptAct_ToggleComponent_Target_11, logic_uScriptAct_ToggleComponent_ComponentName_11);
      }
   }
   
   /// <summary>
   /// Starts node 12's 1.8 second delay and raises the driven flag so Update keeps polling it. The
   /// Immediate output leads to the sound check and the AfterDelay output to Relay_TurnOn_11; both
   /// are tested right after this call and again on every poll.
   /// </summary>
   void Relay_In_12()
   {
      logic_uScriptAct_Delay_uScriptAct_Delay_12.In(logic_uScriptAct_Delay_Duration_12, logic_uScriptAct_Delay_SingleFrame_12);
      logic_uScriptAct_Delay_DrivenDelay_12 = true;
      if ((bool)logic_uScriptAct_Delay_uScriptAct_Delay_12.Immediate)
      {
         Relay_In_34();
      }
      if ((bool)logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay)
      {
         Relay_TurnOn_11();
      }
   }
   
   /// <summary>
   /// Calls the node's Stop with the same duration and mode, then raises the driven flag and checks
   /// both outputs exactly as Relay_In_12 does.
   /// </summary>
   void Relay_Stop_12()
   {
      logic_uScriptAct_Delay_uScriptAct_Delay_12.Stop(logic_uScriptAct_Delay_Duration_12, logic_uScriptAct_Delay_SingleFrame_12);
      logic_uScriptAct_Delay_DrivenDelay_12 = true;
      if ((bool)logic_uScriptAct_Delay_uScriptAct_Delay_12.Immediate)
      {
         Relay_In_34();
      }
      if ((bool)logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay)
      {
         Relay_TurnOn_11();
      }
   }
   
   /// <summary>
   /// Per-frame step. The node's DrivenDelay result becomes the new flag, and only while it is true
   /// are the Immediate and AfterDelay outputs checked again. Once it returns false, Update stops
   /// calling this until Relay_In_12 or Relay_Stop_12 sets the flag again.
   /// </summary>
   void Relay_DrivenDelay_12()
   {
      logic_uScriptAct_Delay_DrivenDelay_12 = logic_uScriptAct_Delay_uScriptAct_Delay_12.DrivenDelay();
      if (logic_uScriptAct_Delay_DrivenDelay_12 == true)
      {
         if ((bool)logic_uScriptAct_Delay_uScriptAct_Delay_12.Immediate)
         {
            Relay_In_34();
         }
         if ((bool)logic_uScriptAct_Delay_uScriptAct_Delay_12.AfterDelay)
         {
            Relay_TurnOn_11();
         }
      }
   }
   
   /// <summary>
   /// Plays the sound only when Sound differs from the literal text "null". For example, with Sound
   /// left at its default "null", the Different output is false and Relay_PlaySound3DAtTransform_39
   /// is skipped.
   /// </summary>
   void Relay_In_34()
   {
      logic_uScriptCon_CompareString_A_34 = Sound;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_34.In(logic_uScriptCon_CompareString_A_34, logic_uScriptCon_CompareString_B_34);
      if ((bool)logic_uScriptCon_CompareString_uScriptCon_CompareString_34.Different)
      {
         Relay_PlaySound3DAtTransform_39();
      }
   }
   
   /// <summary>
   /// The graph enable event leads here and only here.
   /// </summary>
   void Relay_uScriptEnable_35()
   {
      Relay_In_37();
   }
   
   void Relay_uScriptDisable_35()
   {
   }
   
   void Relay_uScriptDestroy_35()
   {
   }
   
   
   /// <summary>
   /// Caches owner_Connection_38's transform in local_40 for later playback; this is the only write
   /// to local_40.
   /// </summary>
   void Relay_In_37()
   {
      logic_uScriptAct_GetTransform_Target_37 = owner_Connection_38 as GameObject;
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_37.In(logic_uScriptAct_GetTransform_Target_37, out logic_uScriptAct_GetTransform_targetTransform_37);
      local_40_UnityEngine_Transform = logic_uScriptAct_GetTransform_targetTransform_37;
   }
   
   /// <summary>
   /// Plays the named sound through MasterAudio at the cached parent transform, with full volume
   /// and the other arguments at their field values. The returned PlaySoundResult is kept in a
   /// field.
   /// </summary>
   void Relay_PlaySound3DAtTransform_39()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_39 = Sound;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_39 = local_40_UnityEngine_Transform;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_39 = DarkTonic.MasterAudio.MasterAudio.PlaySound3DAtTransform(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_39);
   }
   
}
