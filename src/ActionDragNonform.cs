/*
 * Turns drag gestures on the owning GameObject into a timed drag interaction. While an interaction
 * hint is active, each drag update that picks the owner and moves adds the frame's delta time to
 * an accumulated drag time, which is reported to the hint. Once that time is strictly greater than
 * the hint's maximum drag time, a DragNonform interaction is reported and every instance of the
 * sound is stopped. Drag start plays the configured MasterAudio sound, either in 3D at the owner's
 * transform or without a position, and halts any decay. Drag end or a UI touch-up pauses the sound
 * and starts interpolating the accumulated time back to zero over LostProgressTime, and Update
 * advances that interpolation each frame. Event handlers copy their arguments into fields and then
 * call Relay methods, which chain node calls by checking each node's output flags; SetParent must
 * supply the owner before Start for any listener to attach.
 */
using System;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex;
using UnityEngine;

/// <summary>
/// A serializable logic graph that the host attaches through SetParent. Every owner slot points at
/// that one GameObject, so each "Same" comparison below asks whether the object the gesture picked
/// is the owner itself.
/// </summary>
[System.Serializable]
[NodePath("Graphs")]
[FriendlyNameAttribute("Untitled", "")]
public class ActionDragNonform : uScriptLogic
{
    /// <summary>
    /// Latest delta position copied from any of the three drag events. Relay_In_30 lets a drag
    /// update count only when this differs from the zero vector, so a finger held still on the
    /// owner adds no drag time.
    /// </summary>
    public UnityEngine.Vector2 DeltaPos2 = new Vector2(0f, 0f);
    /// <summary>
    /// Host object stored by SetParent and copied into every owner slot. It stays null until
    /// SetParent runs, and while it is null neither hook method can attach a listener, because both
    /// depend on non-null owner slots.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Set true by OnEnable and Start and false by OnDisable. While it is false, the hook methods
    /// attach listeners and refill every owner slot; once it is true, SyncUnityHooks only refills
    /// and subscribes slots that are still null.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    
    /// <summary>
    /// Passed as the interpolation time each time the decay interpolator is called, with 0 as the
    /// end value. For example, an accumulated 1.5 with the default of 2 gives start 1.5, end 0 and
    /// time 2.
    /// </summary>
    public System.Single LostProgressTime = 2f;
    /// <summary>
    /// Hint-active flag. Relay_True_12 sets it on hint activation and Relay_False_12 clears it on
    /// deactivation; Relay_In_11 compares it with true before any drag time can accumulate, so
    /// drags made without an active hint change nothing.
    /// </summary>
    private System.Boolean local_13_System_Boolean = false;
    /// <summary>
    /// Latest value written out by the decay interpolator in Begin, Stop, Resume or Driven.
    /// Relay_In_19 copies it into the accumulated drag time.
    /// </summary>
    private float local_18_System_Single;
    /// <summary>
    /// Accumulated drag time in seconds. It grows by the frame delta on each qualifying drag update
    /// and is replaced by the interpolated value while decaying. Every interpolator call also reads
    /// it as the start value.
    /// </summary>
    private System.Single local_ActionTime_System_Single = (float)0;
    /// <summary>
    /// Frame delta time for the next addition. Relay_In_21, the only place it is added, is reached
    /// only through Relay_In_118, which overwrites this field first, so the 0.034 initial value
    /// never enters the sum.
    /// </summary>
    private System.Single local_DeltaTime_System_Single = 0.034f;
    /// <summary>
    /// Threshold taken from MaxDragTime on both hint activation and deactivation. It is 0 until the
    /// first hint event, but the hint flag is also false until then, so nothing is compared against
    /// that 0.
    /// </summary>
    private System.Single local_MaxTime_System_Single = (float)0;
    /// <summary>
    /// Object picked by the latest drag event. Drag start, drag updates and drag end each compare
    /// it with the owner before acting, so gestures on other objects are ignored.
    /// </summary>
    private UnityEngine.GameObject local_SelectObj_UnityEngine_GameObject = default(UnityEngine.GameObject);
    /// <summary>
    /// Each relay that reads the selection first runs a check-and-copy block, and after that block
    /// this field always equals the selection.
    /// </summary>
    private UnityEngine.GameObject local_SelectObj_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
    /// <summary>
    /// Owner's transform, fetched by Relay_In_40 when the lifecycle node raises its enable event.
    /// It is the position source for the 3D sound in Relay_PlaySound3DAtTransform_39.
    /// </summary>
    private UnityEngine.Transform local_source_UnityEngine_Transform = default(UnityEngine.Transform);
    /// <summary>
    /// Seven owner slots, all set to parentGameObject by SetParent and refilled by SyncUnityHooks
    /// when null. owner_Connection_9 also carries the hint listeners, and owner_Connection_17
    /// carries the drag and UI touch-up listeners.
    /// </summary>
    private UnityEngine.GameObject owner_Connection_1 = null;
    private UnityEngine.GameObject owner_Connection_9 = null;
    private UnityEngine.GameObject owner_Connection_16 = null;
    private UnityEngine.GameObject owner_Connection_17 = null;
    private UnityEngine.GameObject owner_Connection_27 = null;
    private UnityEngine.GameObject owner_Connection_42 = null;
    private UnityEngine.GameObject owner_Connection_47 = null;

    /// <summary>
    /// Name of the MasterAudio sound group that is played, paused and stopped. Unity's Multiline
    /// attribute shows it as a three-line text area in the inspector.
    /// </summary>
    [MultilineAttribute(3)]
    public System.String Sound = "LeafShakingLoop";
    /// <summary>
    /// Chosen in Relay_In_37: true plays the sound in 3D at the owner's transform on drag start,
    /// and false plays it through the plain PlaySound call with no source transform.
    /// </summary>
    public System.Boolean Sound_From_Caller = true;
    private UnityEngine.GameObject logic_uScriptAct_EntityInteracted_target_0 = default(UnityEngine.GameObject);
    private uScriptAct_EntityInteracted logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0 = new uScriptAct_EntityInteracted( );
    /// <summary>
    /// Interaction type sent to the entity system with the owner once the accumulated drag time
    /// exceeds the threshold.
    /// </summary>
    private DRARITEC.EntitySystem.EntityInteractionType logic_uScriptAct_EntityInteracted_type_0 = DRARITEC.EntitySystem.EntityInteractionType.DragNonform;
    private System.Boolean logic_uScriptAct_EntityInteracted_Out_0 = true;
    /// <summary>
    /// Inputs of node 3, which checks on each drag update whether the picked object is the owner.
    /// Its by-tag and by-name options are both left false here.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_A_3 = default(UnityEngine.GameObject);
    private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_B_3 = default(UnityEngine.GameObject);
    private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByTag_3 = (bool)false;
    private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByName_3 = (bool)false;
    private uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_3 = new uScriptCon_CompareGameObjects( );
    private System.Boolean logic_uScriptCon_CompareGameObjects_ReportNull_3 = (bool)true;
    private System.Boolean logic_uScriptCon_CompareGameObjects_Same_3 = true;
    private System.Boolean logic_uScriptCon_CompareGameObjects_Different_3 = true;
    /// <summary>
    /// Node 6 compares the accumulated drag time (A) with the threshold (B). Only its GreaterThan
    /// output leads anywhere, so equality does not complete the interaction.
    /// </summary>
    private System.Single logic_uScriptCon_CompareFloat_A_6 = (float)0;
    private System.Single logic_uScriptCon_CompareFloat_B_6 = (float)0;
    private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_6 = new uScriptCon_CompareFloat( );
    private System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_6 = true;
    private System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_6 = true;
    private System.Boolean logic_uScriptCon_CompareFloat_EqualTo_6 = true;
    private System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_6 = true;
    private System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_6 = true;
    private System.Boolean logic_uScriptCon_CompareFloat_LessThan_6 = true;
    private uScriptAct_PrintList logic_uScriptAct_PrintList_uScriptAct_PrintList_10 = new uScriptAct_PrintList( );
    /// <summary>
    /// One-line message printed on hint activation; the print node's Out then sets the hint flag.
    /// </summary>
    private System.String[] logic_uScriptAct_PrintList_Strings_10 = new System.String[] {"Hint Activated"};
    private System.Boolean logic_uScriptAct_PrintList_Out_10 = true;
    private System.Boolean logic_uScriptCon_CompareBoolEquality_A_11 = (bool)false;
    /// <summary>
    /// B is fixed at true, so node 11's EqualTo passes exactly while the hint flag is true.
    /// </summary>
    private System.Boolean logic_uScriptCon_CompareBoolEquality_B_11 = (bool)true;
    private uScriptCon_CompareBoolEquality logic_uScriptCon_CompareBoolEquality_uScriptCon_CompareBoolEquality_11 = new uScriptCon_CompareBoolEquality( );
    private System.Boolean logic_uScriptCon_CompareBoolEquality_EqualTo_11 = true;
    private System.Boolean logic_uScriptCon_CompareBoolEquality_NotEqualTo_11 = true;
    /// <summary>
    /// Out target of SetBool, copied straight into the hint flag by Relay_True_12 and
    /// Relay_False_12.
    /// </summary>
    private System.Boolean logic_uScriptAct_SetBool_Target_12 = (bool)false;
    private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_12 = new uScriptAct_SetBool( );
    private System.Boolean logic_uScriptAct_SetBool_Out_12 = true;
    private System.Boolean logic_uScriptAct_SetBool_SetTrue_12 = true;
    private System.Boolean logic_uScriptAct_SetBool_SetFalse_12 = true;
    private UnityEngine.GameObject logic_uScriptAct_UpdateInteractionHint_target_14 = default(UnityEngine.GameObject);
    /// <summary>
    /// Tap count is never assigned and stays 0: this graph reports only drag time to the
    /// interaction hint.
    /// </summary>
    private System.Int32 logic_uScriptAct_UpdateInteractionHint_tapCount_14 = (int)0;
    private System.Single logic_uScriptAct_UpdateInteractionHint_dragTime_14 = (float)0;
    private uScriptAct_UpdateInteractionHint logic_uScriptAct_UpdateInteractionHint_uScriptAct_UpdateInteractionHint_14 = new uScriptAct_UpdateInteractionHint( );
    private System.Boolean logic_uScriptAct_UpdateInteractionHint_Out_14 = true;
    private System.Single logic_uScriptAct_SetFloat_Value_19 = (float)0;
    private System.Single logic_uScriptAct_SetFloat_Target_19 = (float)0;
    private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_19 = new uScriptAct_SetFloat( );
    private System.Boolean logic_uScriptAct_SetFloat_Out_19 = true;
    /// <summary>
    /// Interpolator inputs. Start is refreshed from the accumulated drag time and time from
    /// LostProgressTime before every call. End stays 0 and loop type None, so the value only moves
    /// toward zero.
    /// </summary>
    private System.Single logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20 = (float)0;
    private System.Single logic_uScriptAct_InterpolateFloatLinearSmooth_endValue_20 = (float)0;
    private System.Single logic_uScriptAct_InterpolateFloatLinearSmooth_time_20 = (float)0;
    private uScript_Lerper.LoopType logic_uScriptAct_InterpolateFloatLinearSmooth_loopType_20 = uScript_Lerper.LoopType.None;
    private System.Single logic_uScriptAct_InterpolateFloatLinearSmooth_loopDelay_20 = (float)0;
    private System.Boolean logic_uScriptAct_InterpolateFloatLinearSmooth_smooth_20 = (bool)false;
    private System.Int32 logic_uScriptAct_InterpolateFloatLinearSmooth_loopCount_20 = (int)-1;
    private System.Single logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20 = (float)0;
    /// <summary>
    /// Begin, Stop and Resume set this true, and after that it holds the interpolator's own Driven
    /// result. While it is true, Update calls Relay_Driven_20 every frame.
    /// </summary>
    private System.Boolean logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20 = false;
    private System.Boolean logic_uScriptAct_InterpolateFloatLinearSmooth_Started_20 = true;
    private System.Boolean logic_uScriptAct_InterpolateFloatLinearSmooth_Stopped_20 = true;
    private System.Boolean logic_uScriptAct_InterpolateFloatLinearSmooth_Interpolating_20 = true;
    private System.Boolean logic_uScriptAct_InterpolateFloatLinearSmooth_Finished_20 = true;
    private uScriptAct_InterpolateFloatLinearSmooth logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20 = new uScriptAct_InterpolateFloatLinearSmooth( );
    /// <summary>
    /// Node 21 adds the frame delta (A) to the accumulated time (B). FloatResult replaces the
    /// accumulated time; the integer result is received but not copied onward.
    /// </summary>
    private System.Single logic_uScriptAct_AddFloat_v2_A_21 = (float)0;
    private System.Single logic_uScriptAct_AddFloat_v2_B_21 = (float)0;
    private System.Single logic_uScriptAct_AddFloat_v2_FloatResult_21 = (float)0;
    private System.Int32 logic_uScriptAct_AddFloat_v2_IntResult_21 = (int)0;
    private uScriptAct_AddFloat_v2 logic_uScriptAct_AddFloat_v2_uScriptAct_AddFloat_v2_21 = new uScriptAct_AddFloat_v2( );
    private System.Boolean logic_uScriptAct_AddFloat_v2_Out_21 = true;
    /// <summary>
    /// Inputs of node 24, which checks on drag start whether the picked object is the owner before
    /// logging and playing the sound.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_A_24 = default(UnityEngine.GameObject);
    private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_B_24 = default(UnityEngine.GameObject);
    private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByTag_24 = (bool)false;
    private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByName_24 = (bool)false;
    private uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_24 = new uScriptCon_CompareGameObjects( );
    private System.Boolean logic_uScriptCon_CompareGameObjects_ReportNull_24 = (bool)true;
    private System.Boolean logic_uScriptCon_CompareGameObjects_Same_24 = true;
    private System.Boolean logic_uScriptCon_CompareGameObjects_Different_24 = true;
    /// <summary>
    /// Starts empty. Relay_In_25 grows it to one slot on its first run and then overwrites slot 0
    /// with the selection on every drag start.
    /// </summary>
    private UnityEngine.GameObject[] logic_uScriptCon_IsNull_Target_25 = new UnityEngine.GameObject[] {};
    private uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_25 = new uScriptCon_IsNull( );
    private System.Boolean logic_uScriptCon_IsNull_IsNull_25 = true;
    private System.Boolean logic_uScriptCon_IsNull_IsNotNull_25 = true;
    private UnityEngine.Vector2 logic_uScriptCon_CompareVector2_A_30 = new UnityEngine.Vector2( );
    /// <summary>
    /// Zero vector that the drag delta is tested against in Relay_In_30.
    /// </summary>
    private UnityEngine.Vector2 logic_uScriptCon_CompareVector2_B_30 = new Vector2 (0.000000f, 0.000000f);
    private uScriptCon_CompareVector2 logic_uScriptCon_CompareVector2_uScriptCon_CompareVector2_30 = new uScriptCon_CompareVector2( );
    private System.Boolean logic_uScriptCon_CompareVector2_Same_30 = true;
    private System.Boolean logic_uScriptCon_CompareVector2_Different_30 = true;
    /// <summary>
    /// Arguments for the 2D PlaySound call: full volume, no delay, no variation name, not chaining
    /// and not single-subscribed. Pitch and scheduled time are nullable and left unset.
    /// </summary>
    private System.Nullable<System.Single> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_31;
    private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_31 = System.String.Empty;
    private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_31 = 1.000000f;
    private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_31 = 0.000000f;
    private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_31 = System.String.Empty;
    private System.Nullable<System.Double> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_31;
    private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_31 = false;
    private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_31 = false;
    private DarkTonic.MasterAudio.PlaySoundResult method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_31;
    /// <summary>
    /// Receives the sound name just before StopAllOfSound runs.
    /// </summary>
    private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_34 = System.String.Empty;
    /// <summary>
    /// Log node 32 writes the owner between an empty prefix and the " Drag start" postfix; its Out
    /// leads to the sound branch.
    /// </summary>
    private object logic_uScriptAct_Log_Prefix_32 = System.String.Empty;
    private object[] logic_uScriptAct_Log_Target_32 = new object[] {};
    private object logic_uScriptAct_Log_Postfix_32 = " Drag start";
    private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_32 = new uScriptAct_Log( );
    private System.Boolean logic_uScriptAct_Log_Out_32 = true;
    /// <summary>
    /// Log node 35 writes the owner with " Drag done" once the interaction is reported, then stops
    /// all instances of the sound.
    /// </summary>
    private object logic_uScriptAct_Log_Prefix_35 = System.String.Empty;
    private object[] logic_uScriptAct_Log_Target_35 = new object[] {};
    private object logic_uScriptAct_Log_Postfix_35 = " Drag done";
    private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_35 = new uScriptAct_Log( );
    private System.Boolean logic_uScriptAct_Log_Out_35 = true;
    /// <summary>
    /// Receives Sound_From_Caller. Node 37 follows its True output to the 3D play and its False
    /// output to the 2D play.
    /// </summary>
    private System.Boolean logic_uScriptCon_CompareBool_Bool_37 = (bool)false;
    private System.Boolean logic_uScriptCon_CompareBool_True_37 = true;
    private System.Boolean logic_uScriptCon_CompareBool_False_37 = true;
    private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_37 = new uScriptCon_CompareBool( );
    /// <summary>
    /// Arguments for PlaySound3DAtTransform. They match the 2D call except for the source
    /// transform, which Relay_PlaySound3DAtTransform_39 fills from the owner transform fetched on
    /// enable.
    /// </summary>
    private System.Nullable<System.Single> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_39;
    private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_39 = System.String.Empty;
    private UnityEngine.Transform method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_39 = default(UnityEngine.Transform);
    private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_39 = 1.000000f;
    private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_39 = 0.000000f;
    private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_39 = System.String.Empty;
    private System.Nullable<System.Double> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_39;
    private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_39 = false;
    private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_39 = false;
    private DarkTonic.MasterAudio.PlaySoundResult method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_39;
    /// <summary>
    /// Node 40 reads the owner's transform into targetTransform, which is then stored as the 3D
    /// sound source.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptAct_GetTransform_Target_40 = default(UnityEngine.GameObject);
    private UnityEngine.Transform logic_uScriptAct_GetTransform_targetTransform_40 = default(UnityEngine.Transform);
    private uScriptAct_GetTransform logic_uScriptAct_GetTransform_uScriptAct_GetTransform_40 = new uScriptAct_GetTransform( );
    private System.Boolean logic_uScriptAct_GetTransform_Out_40 = true;
    /// <summary>
    /// Lifecycle node. Awake subscribes to its enable, disable and destroy events, while OnEnable,
    /// OnDisable and OnDestroy forward to it.
    /// </summary>
    private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_43 = new uScript_GraphEvents( );
    /// <summary>
    /// Inputs of node 45, which checks on drag end whether the picked object is the owner before
    /// pausing the sound and starting the decay.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_A_45 = default(UnityEngine.GameObject);
    private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_B_45 = default(UnityEngine.GameObject);
    private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByTag_45 = (bool)false;
    private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByName_45 = (bool)false;
    private uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_45 = new uScriptCon_CompareGameObjects( );
    private System.Boolean logic_uScriptCon_CompareGameObjects_ReportNull_45 = (bool)true;
    private System.Boolean logic_uScriptCon_CompareGameObjects_Same_45 = true;
    private System.Boolean logic_uScriptCon_CompareGameObjects_Different_45 = true;
    /// <summary>
    /// Receives the sound name just before the group is paused.
    /// </summary>
    private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_44 = System.String.Empty;
    /// <summary>
    /// Log node 49 writes the owner with " Drag On UI" when a UI element is touched up, then pauses
    /// the sound and starts the decay.
    /// </summary>
    private object logic_uScriptAct_Log_Prefix_49 = System.String.Empty;
    private object[] logic_uScriptAct_Log_Target_49 = new object[] {};
    private object logic_uScriptAct_Log_Postfix_49 = " Drag On UI";
    private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_49 = new uScriptAct_Log( );
    private System.Boolean logic_uScriptAct_Log_Out_49 = true;
    /// <summary>
    /// Outputs of node 118. Only DeltaTime is copied onward; the smoothed and fixed values are
    /// received as well.
    /// </summary>
    private System.Single logic_uScriptAct_GetDeltaTime_DeltaTime_118 = (float)0;
    private System.Single logic_uScriptAct_GetDeltaTime_SmoothDeltaTime_118 = (float)0;
    private System.Single logic_uScriptAct_GetDeltaTime_FixedDeltaTime_118 = (float)0;
    private uScriptAct_GetDeltaTime logic_uScriptAct_GetDeltaTime_uScriptAct_GetDeltaTime_118 = new uScriptAct_GetDeltaTime( );
    private System.Boolean logic_uScriptAct_GetDeltaTime_Out_118 = true;
    /// <summary>
    /// Copies of the latest drag event's arguments, overwritten in full by each of the three drag
    /// handlers before their relay runs. The relays take the delta position and picked object from
    /// these.
    /// </summary>
    private HedgehogTeam.EasyTouch.Gesture event_UnityEngine_GameObject_g_TargetGesture_4;
    private int event_UnityEngine_GameObject_i_FingerIndex_4;
    private int event_UnityEngine_GameObject_i_TouchCount_4;
    private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_StartPosition_4 = new UnityEngine.Vector2(0f, 0f);
    private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_StartPosition_4 = new UnityEngine.Vector3(0f, 0f, 0f);
    private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_Position_4 = new UnityEngine.Vector2(0f, 0f);
    private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_Position_4 = new UnityEngine.Vector3(0f, 0f, 0f);
    private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_DeltaPosition_4 = new UnityEngine.Vector2();
    private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_DeltaPosition_4 = new UnityEngine.Vector3(0f, 0f, 0f);
    private float event_UnityEngine_GameObject_f_ActionTime_4;
    private float event_UnityEngine_GameObject_f_DeltaTime_4;
    private HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection event_UnityEngine_GameObject_etsw_SwipeDirection_4;
    private float event_UnityEngine_GameObject_f_SwipeLength_4;
    private UnityEngine.Vector2 event_UnityEngine_GameObject_v2_SwipeVector_4 = new UnityEngine.Vector2(0f, 0f);
    private UnityEngine.Vector3 event_UnityEngine_GameObject_v3_SwipeVector_4 = new UnityEngine.Vector3(0f, 0f, 0f);
    private float event_UnityEngine_GameObject_f_DeltaPinch_4;
    private float event_UnityEngine_GameObject_f_TwistAngle_4;
    private float event_UnityEngine_GameObject_f_TwoFingerDistance_4;
    private UnityEngine.GameObject event_UnityEngine_GameObject_go_PickedObject_4;
    private UnityEngine.Camera event_UnityEngine_GameObject_c_PickedCamera_4;
    private System.Boolean event_UnityEngine_GameObject_b_GUICamera_4;
    private System.Boolean event_UnityEngine_GameObject_b_IsOverGUI_4;
    private UnityEngine.GameObject event_UnityEngine_GameObject_go_PickedUIElement_4;
    /// <summary>
    /// Copies of the latest hint event's arguments. The relays take MaxDragTime from these as the
    /// drag threshold.
    /// </summary>
    private DRARITEC.EntitySystem.EntityInteractionType event_UnityEngine_GameObject_InteractionType_7;
    private System.Int32 event_UnityEngine_GameObject_MaxTapsCount_7;
    private System.Single event_UnityEngine_GameObject_MaxDragTime_7;
    
    /// <summary>
    /// The constructor does nothing; setup happens in SetParent and the Unity callbacks.
    /// </summary>
    public ActionDragNonform()
    {
    }

    /// <summary>
    /// Called only from Start. It refills owner slots that are null, or all of them while the flag
    /// is false, and for slots 9 and 17 it finds or adds the hint, drag and UI touch-up components
    /// and subscribes. Unity runs OnEnable before Start, and OnEnable sets the flag, so this
    /// normally acts only on slots that are still null.
    /// </summary>
    private void SyncUnityHooks()
    {
        SyncEventListeners();
        // After this block the previous selection always equals the current one.
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        if (null == owner_Connection_1 || m_RegisteredForEvents == false)
        {
            owner_Connection_1 = parentGameObject;
        }
        if (null == owner_Connection_9 || m_RegisteredForEvents == false)
        {
            owner_Connection_9 = parentGameObject;
            if (null != owner_Connection_9 )
            {
                // Looks up the hint event component on the owner, adding one when it is absent, so
                // that a subscription source exists.
                uScript_InteractionsEvent source = owner_Connection_9.GetComponent<uScript_InteractionsEvent>();
                if (null == source )
                {
                    source = owner_Connection_9.AddComponent<uScript_InteractionsEvent>();
                }
                if (null != source )
                {
                    // Both hint activation and hint deactivation route into this graph through the
                    // _7 handlers.
                    source.OnHintActivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintActivated_7);
                    source.OnHintDeactivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintDeactivated_7);
                }
            }
        }
        if (null == owner_Connection_16 || m_RegisteredForEvents == false)
        {
            owner_Connection_16 = parentGameObject;
        }
        if (null == owner_Connection_17 || m_RegisteredForEvents == false)
        {
            owner_Connection_17 = parentGameObject;
            if (null != owner_Connection_17 )
            {
                // Drag start, drag update and drag end from the owner's drag component all feed
                // handlers that cache their arguments and then relay.
                EasyTouch_On_Drag source = owner_Connection_17.GetComponent<EasyTouch_On_Drag>();
                if (null == source )
                {
                    source = owner_Connection_17.AddComponent<EasyTouch_On_Drag>();
                }
                if (null != source )
                {
                    source.OnDragStart += new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDragStart_4);
                    source.OnDrag += new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDrag_4);
                    source.OnDragEnd += new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDragEnd_4);
                }
                // A UI touch-up on the owner is handled like a drag end on it: the sound pauses
                // and the decay starts.
                uScript_EasyTouch_OnUiElementTouchUp source_0 = owner_Connection_17.GetComponent<uScript_EasyTouch_OnUiElementTouchUp>();
                if (null == source_0 )
                {
                    source_0 = owner_Connection_17.AddComponent<uScript_EasyTouch_OnUiElementTouchUp>();
                }
                if (null != source_0 )
                {
                    source_0.OnUiElememtTouchedUp += new uScript_EasyTouch_OnUiElementTouchUp.uScriptEventHandler(Instance_OnUiElememtTouchedUp_48);
                }
            }
        }
        if (null == owner_Connection_27 || m_RegisteredForEvents == false)
        {
            owner_Connection_27 = parentGameObject;
        }
        if (null == owner_Connection_42 || m_RegisteredForEvents == false)
        {
            owner_Connection_42 = parentGameObject;
        }
        if (null == owner_Connection_47 || m_RegisteredForEvents == false)
        {
            owner_Connection_47 = parentGameObject;
        }
    }

    /// <summary>
    /// Called from OnEnable. It subscribes to the hint, drag and UI touch-up sources, adding
    /// components when missing, but only while the flag is false and only for owner slots that
    /// SetParent already filled; unlike SyncUnityHooks, it never fills owner slots itself.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        SyncEventListeners();
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        if (m_RegisteredForEvents == false && null != owner_Connection_9 )
        {
            uScript_InteractionsEvent source = owner_Connection_9.GetComponent<uScript_InteractionsEvent>();
            if (null == source )
            {
                source = owner_Connection_9.AddComponent<uScript_InteractionsEvent>();
            }
            if (null != source )
            {
                source.OnHintActivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintActivated_7);
                source.OnHintDeactivated += new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintDeactivated_7);
            }
        }
        if (m_RegisteredForEvents == false && null != owner_Connection_17 )
        {
            EasyTouch_On_Drag source = owner_Connection_17.GetComponent<EasyTouch_On_Drag>();
            if (null == source )
            {
                source = owner_Connection_17.AddComponent<EasyTouch_On_Drag>();
            }
            if (null != source )
            {
                source.OnDragStart += new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDragStart_4);
                source.OnDrag += new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDrag_4);
                source.OnDragEnd += new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDragEnd_4);
            }
            uScript_EasyTouch_OnUiElementTouchUp source_0 = owner_Connection_17.GetComponent<uScript_EasyTouch_OnUiElementTouchUp>();
            if (null == source_0 )
            {
                source_0 = owner_Connection_17.AddComponent<uScript_EasyTouch_OnUiElementTouchUp>();
            }
            if (null != source_0 )
            {
                source_0.OnUiElememtTouchedUp += new uScript_EasyTouch_OnUiElementTouchUp.uScriptEventHandler(Instance_OnUiElememtTouchedUp_48);
            }
        }
    }

    private void SyncEventListeners()
    {
    }

    /// <summary>
    /// Called from OnDisable. It removes the same five subscriptions, looking components up without
    /// adding them and skipping a group whose owner slot is null. A freshly created delegate can
    /// remove the earlier one because delegates to the same method and target compare equal.
    /// </summary>
    private void UnregisterEventListeners()
    {
        if (null != owner_Connection_9 )
        {
            uScript_InteractionsEvent source = owner_Connection_9.GetComponent<uScript_InteractionsEvent>();
            if (null != source )
            {
                source.OnHintActivated -= new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintActivated_7);
                source.OnHintDeactivated -= new uScript_InteractionsEvent.uScriptEventHandler(Instance_OnHintDeactivated_7);
            }
        }
        if (null != owner_Connection_17 )
        {
            EasyTouch_On_Drag source = owner_Connection_17.GetComponent<EasyTouch_On_Drag>();
            if (null != source )
            {
                source.OnDragStart -= new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDragStart_4);
                source.OnDrag -= new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDrag_4);
                source.OnDragEnd -= new EasyTouch_On_Drag.uScriptEventHandler(Instance_OnDragEnd_4);
            }
            uScript_EasyTouch_OnUiElementTouchUp source_0 = owner_Connection_17.GetComponent<uScript_EasyTouch_OnUiElementTouchUp>();
            if (null != source_0 )
            {
                source_0.OnUiElememtTouchedUp -= new uScript_EasyTouch_OnUiElementTouchUp.uScriptEventHandler(Instance_OnUiElememtTouchedUp_48);
            }
        }
    }

    /// <summary>
    /// Stores the host GameObject, passes it to every node and points all seven owner slots at it.
    /// It must run before OnEnable for RegisterForUnityHooks to find non-null slots, and at the
    /// latest before Start for SyncUnityHooks to have a parent to copy.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0.SetParent(g);
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_3.SetParent(g);
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_6.SetParent(g);
        logic_uScriptAct_PrintList_uScriptAct_PrintList_10.SetParent(g);
        logic_uScriptCon_CompareBoolEquality_uScriptCon_CompareBoolEquality_11.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_12.SetParent(g);
        logic_uScriptAct_UpdateInteractionHint_uScriptAct_UpdateInteractionHint_14.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_19.SetParent(g);
        logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.SetParent(g);
        logic_uScriptAct_AddFloat_v2_uScriptAct_AddFloat_v2_21.SetParent(g);
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_24.SetParent(g);
        logic_uScriptCon_IsNull_uScriptCon_IsNull_25.SetParent(g);
        logic_uScriptCon_CompareVector2_uScriptCon_CompareVector2_30.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_32.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_35.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_37.SetParent(g);
        logic_uScriptAct_GetTransform_uScriptAct_GetTransform_40.SetParent(g);
        logic_uScript_GraphEvents_uScript_GraphEvents_43.SetParent(g);
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_45.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_49.SetParent(g);
        logic_uScriptAct_GetDeltaTime_uScriptAct_GetDeltaTime_118.SetParent(g);
        owner_Connection_1 = parentGameObject;
        owner_Connection_9 = parentGameObject;
        owner_Connection_16 = parentGameObject;
        owner_Connection_17 = parentGameObject;
        owner_Connection_27 = parentGameObject;
        owner_Connection_42 = parentGameObject;
        owner_Connection_47 = parentGameObject;
    }

    /// <summary>
    /// Subscribes the lifecycle node's events here so they are in place before OnEnable forwards to
    /// that node.
    /// </summary>
    public void Awake()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_43.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_43);
        logic_uScript_GraphEvents_uScript_GraphEvents_43.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_43);
        logic_uScript_GraphEvents_uScript_GraphEvents_43.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_43);
    }

    /// <summary>
    /// Runs SyncUnityHooks with whatever flag OnEnable left, then marks the graph as registered.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
    }

    /// <summary>
    /// Subscribes listeners, marks the graph registered and then forwards to the lifecycle node.
    /// Its uScriptEnable event, subscribed in Awake, is what leads to Relay_In_40 fetching the
    /// owner's transform for the 3D sound.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_43.OnEnable();
    }

    /// <summary>
    /// Unsubscribes and then clears the flag, so the next OnEnable subscribes again instead of
    /// skipping.
    /// </summary>
    public void OnDisable()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_43.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }

    /// <summary>
    /// The only per-frame work: while the interpolator is marked driven, advance the decay by one
    /// step.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        if (logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20) {
            Relay_Driven_20();
        }
    }

    /// <summary>
    /// Forwards destruction to the lifecycle node, then removes the three subscriptions made in
    /// Awake.
    /// </summary>
    public void OnDestroy()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_43.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_43.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_43);
        logic_uScript_GraphEvents_uScript_GraphEvents_43.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_43);
        logic_uScript_GraphEvents_uScript_GraphEvents_43.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_43);
    }

    /// <summary>
    /// Caches every argument of the drag-start event, then runs the drag-start chain.
    /// </summary>
    private void Instance_OnDragStart_4(object o, EasyTouch_On_Drag.OnDragEventArgs e)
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
        Relay_OnDragStart_4();
    }

    /// <summary>
    /// Caches the arguments of each drag update; the chain it starts is the one that accumulates
    /// drag time.
    /// </summary>
    private void Instance_OnDrag_4(object o, EasyTouch_On_Drag.OnDragEventArgs e)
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
        Relay_OnDrag_4();
    }

    /// <summary>
    /// Caches the arguments of the drag-end event, then runs the chain that pauses the sound and
    /// starts the decay.
    /// </summary>
    private void Instance_OnDragEnd_4(object o, EasyTouch_On_Drag.OnDragEventArgs e)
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
        Relay_OnDragEnd_4();
    }

    /// <summary>
    /// Caches the hint's type, tap limit and drag limit, then runs the activation relay.
    /// </summary>
    private void Instance_OnHintActivated_7(object o, InteractionHintEventArgs e)
    {
        event_UnityEngine_GameObject_InteractionType_7 = e.InteractionType;
        event_UnityEngine_GameObject_MaxTapsCount_7 = e.MaxTapsCount;
        event_UnityEngine_GameObject_MaxDragTime_7 = e.MaxDragTime;
        Relay_OnHintActivated_7();
    }

    /// <summary>
    /// Caches the same three values on deactivation, so the threshold is also refreshed when the
    /// hint turns off.
    /// </summary>
    private void Instance_OnHintDeactivated_7(object o, InteractionHintEventArgs e)
    {
        event_UnityEngine_GameObject_InteractionType_7 = e.InteractionType;
        event_UnityEngine_GameObject_MaxTapsCount_7 = e.MaxTapsCount;
        event_UnityEngine_GameObject_MaxDragTime_7 = e.MaxDragTime;
        Relay_OnHintDeactivated_7();
    }

    /// <summary>
    /// The UI touch-up event carries no data, so the handler just relays.
    /// </summary>
    private void Instance_OnUiElememtTouchedUp_48(object o, System.EventArgs e)
    {
        Relay_OnUiElememtTouchedUp_48();
    }

    /// <summary>
    /// The three lifecycle handlers forward to relays; only the enable relay does any work.
    /// </summary>
    private void uScript_GraphEvents_uScriptEnable_43(object o, System.EventArgs e)
    {
        Relay_uScriptEnable_43();
    }

    private void uScript_GraphEvents_uScriptDisable_43(object o, System.EventArgs e)
    {
        Relay_uScriptDisable_43();
    }

    private void uScript_GraphEvents_uScriptDestroy_43(object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_43();
    }

    /// <summary>
    /// Reached only when the accumulated time exceeds the threshold. It reports a DragNonform
    /// interaction for the owner and, when the node's Out is set, logs and stops all instances of
    /// the sound.
    /// </summary>
    private void Relay_In_0()
    {
        logic_uScriptAct_EntityInteracted_target_0 = owner_Connection_16;
        logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0.In(logic_uScriptAct_EntityInteracted_target_0, logic_uScriptAct_EntityInteracted_type_0);
        bool test_1 = logic_uScriptAct_EntityInteracted_uScriptAct_EntityInteracted_0.Out;
        if (test_1 == true)
        {
            Relay_In_35();
        }
    }

    /// <summary>
    /// Drag-update gate: the hint check runs only when the picked object is the owner, so a drag
    /// update reporting any other object adds no time.
    /// </summary>
    private void Relay_In_3()
    {
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        logic_uScriptCon_CompareGameObjects_A_3 = local_SelectObj_UnityEngine_GameObject;
        logic_uScriptCon_CompareGameObjects_B_3 = owner_Connection_1;
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_3.In(logic_uScriptCon_CompareGameObjects_A_3, logic_uScriptCon_CompareGameObjects_B_3, logic_uScriptCon_CompareGameObjects_CompareByTag_3, logic_uScriptCon_CompareGameObjects_CompareByName_3, logic_uScriptCon_CompareGameObjects_ReportNull_3);
        bool test_2 = logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_3.Same;
        if (test_2 == true)
        {
            Relay_In_11();
        }
    }

    /// <summary>
    /// Stores the delta and picked object, then runs the drag-start chain: null check, owner check,
    /// log, play the sound, halt any decay.
    /// </summary>
    private void Relay_OnDragStart_4()
    {
        DeltaPos2 = event_UnityEngine_GameObject_v2_DeltaPosition_4;
        local_SelectObj_UnityEngine_GameObject = event_UnityEngine_GameObject_go_PickedObject_4;
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        Relay_In_25();
    }

    /// <summary>
    /// Stores the delta and picked object, then runs the accumulation chain: owner check, hint
    /// check, nonzero delta, frame delta, addition.
    /// </summary>
    private void Relay_OnDrag_4()
    {
        DeltaPos2 = event_UnityEngine_GameObject_v2_DeltaPosition_4;
        local_SelectObj_UnityEngine_GameObject = event_UnityEngine_GameObject_go_PickedObject_4;
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        Relay_In_3();
    }

    /// <summary>
    /// Stores the delta and picked object, then checks whether the drag ended on the owner before
    /// pausing the sound and starting the decay.
    /// </summary>
    private void Relay_OnDragEnd_4()
    {
        DeltaPos2 = event_UnityEngine_GameObject_v2_DeltaPosition_4;
        local_SelectObj_UnityEngine_GameObject = event_UnityEngine_GameObject_go_PickedObject_4;
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        Relay_In_45();
    }

    /// <summary>
    /// The threshold test is strict. With a threshold of 1.0 and frames of 0.25 s, the fourth
    /// moving update leaves exactly 1.0, which does not fire; the fifth gives 1.25 and calls
    /// Relay_In_0. Nothing here resets the accumulated time, so each further qualifying update
    /// while it stays above the threshold calls Relay_In_0 again.
    /// </summary>
    private void Relay_In_6()
    {
        logic_uScriptCon_CompareFloat_A_6 = local_ActionTime_System_Single;
        logic_uScriptCon_CompareFloat_B_6 = local_MaxTime_System_Single;
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_6.In(logic_uScriptCon_CompareFloat_A_6, logic_uScriptCon_CompareFloat_B_6);
        bool test_3 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_6.GreaterThan;
        if (test_3 == true)
        {
            Relay_In_0();
        }
    }

    /// <summary>
    /// Stores the new threshold and prints the hint message, whose Out then sets the hint flag to
    /// true.
    /// </summary>
    private void Relay_OnHintActivated_7()
    {
        local_MaxTime_System_Single = event_UnityEngine_GameObject_MaxDragTime_7;
        Relay_In_10();
    }

    /// <summary>
    /// Stores the threshold and clears the hint flag directly, without printing, which stops
    /// further accumulation.
    /// </summary>
    private void Relay_OnHintDeactivated_7()
    {
        local_MaxTime_System_Single = event_UnityEngine_GameObject_MaxDragTime_7;
        Relay_False_12();
    }

    /// <summary>
    /// The hint flag is set only if the print node reports Out.
    /// </summary>
    private void Relay_In_10()
    {
        logic_uScriptAct_PrintList_uScriptAct_PrintList_10.In(logic_uScriptAct_PrintList_Strings_10);
        bool test_4 = logic_uScriptAct_PrintList_uScriptAct_PrintList_10.Out;
        if (test_4 == true)
        {
            Relay_True_12();
        }
    }

    /// <summary>
    /// Hint gate: the zero-delta test runs only while the hint flag equals true.
    /// </summary>
    private void Relay_In_11()
    {
        logic_uScriptCon_CompareBoolEquality_A_11 = local_13_System_Boolean;
        logic_uScriptCon_CompareBoolEquality_uScriptCon_CompareBoolEquality_11.In(logic_uScriptCon_CompareBoolEquality_A_11, logic_uScriptCon_CompareBoolEquality_B_11);
        bool test_5 = logic_uScriptCon_CompareBoolEquality_uScriptCon_CompareBoolEquality_11.EqualTo;
        if (test_5 == true)
        {
            Relay_In_30();
        }
    }

    /// <summary>
    /// Writes true through the SetBool node, then copies it into the hint flag.
    /// </summary>
    private void Relay_True_12()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_12.True(out logic_uScriptAct_SetBool_Target_12);
        local_13_System_Boolean = logic_uScriptAct_SetBool_Target_12;
    }

    /// <summary>
    /// Writes false through the SetBool node, then copies it into the hint flag.
    /// </summary>
    private void Relay_False_12()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_12.False(out logic_uScriptAct_SetBool_Target_12);
        local_13_System_Boolean = logic_uScriptAct_SetBool_Target_12;
    }

    /// <summary>
    /// Reports the accumulated drag time to the owner's hint with a tap count of 0. It runs after
    /// every addition and after every interpolated value, so the hint sees both the growth and the
    /// decay.
    /// </summary>
    private void Relay_In_14()
    {
        logic_uScriptAct_UpdateInteractionHint_target_14 = owner_Connection_16;
        logic_uScriptAct_UpdateInteractionHint_dragTime_14 = local_ActionTime_System_Single;
        logic_uScriptAct_UpdateInteractionHint_uScriptAct_UpdateInteractionHint_14.In(logic_uScriptAct_UpdateInteractionHint_target_14, logic_uScriptAct_UpdateInteractionHint_tapCount_14, logic_uScriptAct_UpdateInteractionHint_dragTime_14);
    }

    /// <summary>
    /// Copies the interpolator's latest value into the accumulated time through the SetFloat node
    /// and, when that node's Out is set, pushes the result to the hint.
    /// </summary>
    private void Relay_In_19()
    {
        logic_uScriptAct_SetFloat_Value_19 = local_18_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_19.In(logic_uScriptAct_SetFloat_Value_19, out logic_uScriptAct_SetFloat_Target_19);
        local_ActionTime_System_Single = logic_uScriptAct_SetFloat_Target_19;
        bool test_6 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_19.Out;
        if (test_6 == true)
        {
            Relay_In_14();
        }
    }

    /// <summary>
    /// Starts interpolating from the current accumulated time toward 0 over LostProgressTime and
    /// marks the interpolator driven so that Update keeps advancing it. If the interpolator reports
    /// Interpolating, the first value is applied at once.
    /// </summary>
    private void Relay_Begin_20()
    {
        logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20 = local_ActionTime_System_Single;
        logic_uScriptAct_InterpolateFloatLinearSmooth_time_20 = LostProgressTime;
        logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Begin(logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20, logic_uScriptAct_InterpolateFloatLinearSmooth_endValue_20, logic_uScriptAct_InterpolateFloatLinearSmooth_time_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopType_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopDelay_20, logic_uScriptAct_InterpolateFloatLinearSmooth_smooth_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopCount_20, out logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20);
        logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20 = true;
        local_18_System_Single = logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20;
        bool test_7 = logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Interpolating;
        if (test_7 == true)
        {
            Relay_In_19();
        }
    }

    /// <summary>
    /// Called after the drag-start sound plays, so a new drag halts a running decay. The driven
    /// flag is still set true, and the interpolator's own Driven result on the next Update decides
    /// whether the per-frame calls continue.
    /// </summary>
    private void Relay_Stop_20()
    {
        logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20 = local_ActionTime_System_Single;
        logic_uScriptAct_InterpolateFloatLinearSmooth_time_20 = LostProgressTime;
        logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Stop(logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20, logic_uScriptAct_InterpolateFloatLinearSmooth_endValue_20, logic_uScriptAct_InterpolateFloatLinearSmooth_time_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopType_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopDelay_20, logic_uScriptAct_InterpolateFloatLinearSmooth_smooth_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopCount_20, out logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20);
        logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20 = true;
        local_18_System_Single = logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20;
        bool test_8 = logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Interpolating;
        if (test_8 == true)
        {
            Relay_In_19();
        }
    }

    /// <summary>
    /// Resumes the interpolation using the same refreshed start and time inputs, then applies the
    /// value when interpolating.
    /// </summary>
    private void Relay_Resume_20()
    {
        logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20 = local_ActionTime_System_Single;
        logic_uScriptAct_InterpolateFloatLinearSmooth_time_20 = LostProgressTime;
        logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Resume(logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20, logic_uScriptAct_InterpolateFloatLinearSmooth_endValue_20, logic_uScriptAct_InterpolateFloatLinearSmooth_time_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopType_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopDelay_20, logic_uScriptAct_InterpolateFloatLinearSmooth_smooth_20, logic_uScriptAct_InterpolateFloatLinearSmooth_loopCount_20, out logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20);
        logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20 = true;
        local_18_System_Single = logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20;
        bool test_9 = logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Interpolating;
        if (test_9 == true)
        {
            Relay_In_19();
        }
    }

    /// <summary>
    /// Per-frame step called from Update. The interpolator's Driven return both reports whether it
    /// is still running and becomes the flag Update checks, so once it returns false the per-frame
    /// calls stop until Begin, Stop or Resume sets the flag again.
    /// </summary>
    private void Relay_Driven_20()
    {
        logic_uScriptAct_InterpolateFloatLinearSmooth_startValue_20 = local_ActionTime_System_Single;
        logic_uScriptAct_InterpolateFloatLinearSmooth_time_20 = LostProgressTime;
        logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20 = logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Driven(out logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20);
        if (logic_uScriptAct_InterpolateFloatLinearSmooth_Driven_20)
        {
            local_18_System_Single = logic_uScriptAct_InterpolateFloatLinearSmooth_currentValue_20;
            bool test_10 = logic_uScriptAct_InterpolateFloatLinearSmooth_uScriptAct_InterpolateFloatLinearSmooth_20.Interpolating;
            if (test_10 == true)
            {
                Relay_In_19();
            }
        }
    }

    /// <summary>
    /// Adds the frame delta to the accumulated time. The hint is updated before the threshold test,
    /// so it sees the new value even on the update that completes the interaction.
    /// </summary>
    private void Relay_In_21()
    {
        logic_uScriptAct_AddFloat_v2_A_21 = local_DeltaTime_System_Single;
        logic_uScriptAct_AddFloat_v2_B_21 = local_ActionTime_System_Single;
        logic_uScriptAct_AddFloat_v2_uScriptAct_AddFloat_v2_21.In(logic_uScriptAct_AddFloat_v2_A_21, logic_uScriptAct_AddFloat_v2_B_21, out logic_uScriptAct_AddFloat_v2_FloatResult_21, out logic_uScriptAct_AddFloat_v2_IntResult_21);
        local_ActionTime_System_Single = logic_uScriptAct_AddFloat_v2_FloatResult_21;
        bool test_11 = logic_uScriptAct_AddFloat_v2_uScriptAct_AddFloat_v2_21.Out;
        if (test_11 == true)
        {
            Relay_In_14();
            Relay_In_6();
        }
    }

    /// <summary>
    /// Drag-start owner check: logging and the sound run only when the picked object is the owner.
    /// </summary>
    private void Relay_In_24()
    {
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        logic_uScriptCon_CompareGameObjects_A_24 = local_SelectObj_UnityEngine_GameObject;
        logic_uScriptCon_CompareGameObjects_B_24 = owner_Connection_27;
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_24.In(logic_uScriptCon_CompareGameObjects_A_24, logic_uScriptCon_CompareGameObjects_B_24, logic_uScriptCon_CompareGameObjects_CompareByTag_24, logic_uScriptCon_CompareGameObjects_CompareByName_24, logic_uScriptCon_CompareGameObjects_ReportNull_24);
        bool test_12 = logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_24.Same;
        if (test_12 == true)
        {
            Relay_In_32();
        }
    }

    /// <summary>
    /// Drag start first checks that something was picked; a null selection ends the chain here.
    /// </summary>
    private void Relay_In_25()
    {
        System.Int32 index_0 = (int)0;
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        // The array is empty only on the first call; after that, slot 0 already exists and is
        // reused.
        if (logic_uScriptCon_IsNull_Target_25.Length <= index_0)
        {
            System.Array.Resize(ref logic_uScriptCon_IsNull_Target_25, index_0 + 1);
        }
        logic_uScriptCon_IsNull_Target_25[index_0++] = local_SelectObj_UnityEngine_GameObject;
        logic_uScriptCon_IsNull_uScriptCon_IsNull_25.In(logic_uScriptCon_IsNull_Target_25);
        bool test_13 = logic_uScriptCon_IsNull_uScriptCon_IsNull_25.IsNotNull;
        if (test_13 == true)
        {
            Relay_In_24();
        }
    }

    /// <summary>
    /// A drag update with a zero delta stops here, so only movement accumulates time.
    /// </summary>
    private void Relay_In_30()
    {
        logic_uScriptCon_CompareVector2_A_30 = DeltaPos2;
        logic_uScriptCon_CompareVector2_uScriptCon_CompareVector2_30.In(logic_uScriptCon_CompareVector2_A_30, logic_uScriptCon_CompareVector2_B_30);
        bool test_14 = logic_uScriptCon_CompareVector2_uScriptCon_CompareVector2_30.Different;
        if (test_14 == true)
        {
            Relay_In_118();
        }
    }

    /// <summary>
    /// Plays the sound group without a source transform, then halts any decay.
    /// </summary>
    private void Relay_PlaySound_31()
    {
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_31 = Sound;
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_31 = DarkTonic.MasterAudio.MasterAudio.PlaySound(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_31, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_31);
        Relay_Stop_20();
    }

    /// <summary>
    /// Places the owner in the single log slot, growing the array on the first call, then logs "
    /// Drag start" and continues to the sound choice.
    /// </summary>
    private void Relay_In_32()
    {
        System.Int32 index_1 = (int)0;
        if (logic_uScriptAct_Log_Target_32.Length <= index_1)
        {
            System.Array.Resize(ref logic_uScriptAct_Log_Target_32, index_1 + 1);
        }
        logic_uScriptAct_Log_Target_32[index_1++] = owner_Connection_27;
        logic_uScriptAct_Log_uScriptAct_Log_32.In(logic_uScriptAct_Log_Prefix_32, logic_uScriptAct_Log_Target_32, logic_uScriptAct_Log_Postfix_32);
        bool test_15 = logic_uScriptAct_Log_uScriptAct_Log_32.Out;
        if (test_15 == true)
        {
            Relay_In_37();
        }
    }

    /// <summary>
    /// Stops every playing instance of the sound group once the interaction is reported.
    /// </summary>
    private void Relay_StopAllOfSound_34()
    {
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_34 = Sound;
        DarkTonic.MasterAudio.MasterAudio.StopAllOfSound(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_34);
    }

    /// <summary>
    /// Logs " Drag done" for the owner and, if the log node's Out is set, stops all instances of
    /// the sound.
    /// </summary>
    private void Relay_In_35()
    {
        System.Int32 index_2 = (int)0;
        if (logic_uScriptAct_Log_Target_35.Length <= index_2)
        {
            System.Array.Resize(ref logic_uScriptAct_Log_Target_35, index_2 + 1);
        }
        logic_uScriptAct_Log_Target_35[index_2++] = owner_Connection_16;
        logic_uScriptAct_Log_uScriptAct_Log_35.In(logic_uScriptAct_Log_Prefix_35, logic_uScriptAct_Log_Target_35, logic_uScriptAct_Log_Postfix_35);
        bool test_16 = logic_uScriptAct_Log_uScriptAct_Log_35.Out;
        if (test_16 == true)
        {
            Relay_StopAllOfSound_34();
        }
    }

    /// <summary>
    /// Both outputs are read and each is tested on its own: True leads to the 3D play and False to
    /// the 2D play.
    /// </summary>
    private void Relay_In_37()
    {
        logic_uScriptCon_CompareBool_Bool_37 = Sound_From_Caller;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_37.In(logic_uScriptCon_CompareBool_Bool_37);
        bool test_17 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_37.True;
        bool test_18 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_37.False;
        if (test_17 == true)
        {
            Relay_PlaySound3DAtTransform_39();
        }
        if (test_18 == true)
        {
            Relay_PlaySound_31();
        }
    }

    /// <summary>
    /// Plays the sound in 3D at the owner's transform fetched on enable, then halts any decay.
    /// </summary>
    private void Relay_PlaySound3DAtTransform_39()
    {
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_39 = Sound;
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_39 = local_source_UnityEngine_Transform;
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_39 = DarkTonic.MasterAudio.MasterAudio.PlaySound3DAtTransform(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_39, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_39);
        Relay_Stop_20();
    }

    /// <summary>
    /// Stores the owner's transform as the 3D sound source; this runs on the lifecycle node's
    /// enable event.
    /// </summary>
    private void Relay_In_40()
    {
        logic_uScriptAct_GetTransform_Target_40 = owner_Connection_42;
        logic_uScriptAct_GetTransform_uScriptAct_GetTransform_40.In(logic_uScriptAct_GetTransform_Target_40, out logic_uScriptAct_GetTransform_targetTransform_40);
        local_source_UnityEngine_Transform = logic_uScriptAct_GetTransform_targetTransform_40;
    }

    /// <summary>
    /// Graph enable fetches the owner's transform so that the 3D sound has a position.
    /// </summary>
    private void Relay_uScriptEnable_43()
    {
        Relay_In_40();
    }

    private void Relay_uScriptDisable_43()
    {
    }

    private void Relay_uScriptDestroy_43()
    {
    }

    /// <summary>
    /// Pauses the sound group instead of stopping it, then starts decaying the accumulated time
    /// toward zero.
    /// </summary>
    private void Relay_PauseSoundGroup_44()
    {
        method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_44 = Sound;
        DarkTonic.MasterAudio.MasterAudio.PauseSoundGroup(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_44);
        Relay_Begin_20();
    }

    /// <summary>
    /// Drag-end owner check: the pause and the decay start only when the drag ended on the owner.
    /// </summary>
    private void Relay_In_45()
    {
        if (local_SelectObj_UnityEngine_GameObject_previous != local_SelectObj_UnityEngine_GameObject || m_RegisteredForEvents == false)
        {
            local_SelectObj_UnityEngine_GameObject_previous = local_SelectObj_UnityEngine_GameObject;
        }
        logic_uScriptCon_CompareGameObjects_A_45 = local_SelectObj_UnityEngine_GameObject;
        logic_uScriptCon_CompareGameObjects_B_45 = owner_Connection_47;
        logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_45.In(logic_uScriptCon_CompareGameObjects_A_45, logic_uScriptCon_CompareGameObjects_B_45, logic_uScriptCon_CompareGameObjects_CompareByTag_45, logic_uScriptCon_CompareGameObjects_CompareByName_45, logic_uScriptCon_CompareGameObjects_ReportNull_45);
        bool test_19 = logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_45.Same;
        if (test_19 == true)
        {
            Relay_PauseSoundGroup_44();
        }
    }

    /// <summary>
    /// A UI touch-up goes through the " Drag On UI" log on its way to the pause and the decay.
    /// </summary>
    private void Relay_OnUiElememtTouchedUp_48()
    {
        Relay_In_49();
    }

    /// <summary>
    /// Logs the owner with " Drag On UI" and then, if the log node's Out is set, pauses the sound
    /// and starts the decay, as a drag end on the owner would.
    /// </summary>
    private void Relay_In_49()
    {
        System.Int32 index_3 = (int)0;
        if (logic_uScriptAct_Log_Target_49.Length <= index_3)
        {
            System.Array.Resize(ref logic_uScriptAct_Log_Target_49, index_3 + 1);
        }
        logic_uScriptAct_Log_Target_49[index_3++] = owner_Connection_1;
        logic_uScriptAct_Log_uScriptAct_Log_49.In(logic_uScriptAct_Log_Prefix_49, logic_uScriptAct_Log_Target_49, logic_uScriptAct_Log_Postfix_49);
        bool test_20 = logic_uScriptAct_Log_uScriptAct_Log_49.Out;
        if (test_20 == true)
        {
            Relay_PauseSoundGroup_44();
        }
    }

    /// <summary>
    /// Reads the frame delta time into the field that Relay_In_21 adds, then runs the addition when
    /// the node's Out is set.
    /// </summary>
    private void Relay_In_118()
    {
        logic_uScriptAct_GetDeltaTime_uScriptAct_GetDeltaTime_118.In(out logic_uScriptAct_GetDeltaTime_DeltaTime_118, out logic_uScriptAct_GetDeltaTime_SmoothDeltaTime_118, out logic_uScriptAct_GetDeltaTime_FixedDeltaTime_118);
        local_DeltaTime_System_Single = logic_uScriptAct_GetDeltaTime_DeltaTime_118;
        bool test_21 = logic_uScriptAct_GetDeltaTime_uScriptAct_GetDeltaTime_118.Out;
        if (test_21 == true)
        {
            Relay_In_21();
        }
    }
}
