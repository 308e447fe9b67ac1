/*
 * Plays and stops MasterAudio sounds in response to animator state events on the parent
 * GameObject. Enabling the graph resolves a source transform, taken from SoundSourceObject when it
 * is set and from the parent otherwise. After that, each animator state enter or exit passes its
 * BehaviourId through a chain of string comparisons. "StartSound" and "StartSound2" play Sound or
 * Sound2 in 3D at that transform. "StopSound" and "StopSound2" fade the looping sound out, then
 * stop it once a delay polled from Update has finished. The relay methods share their inputs and
 * results through instance fields, so each relay relies on fields that earlier relays wrote.
 */
using UnityEngine;

[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[System.SerializableAttribute()]
public class AnimationSound : uScriptLogic
{   
   
#region Private Unity Hooks
   /// <summary>
   /// Assigns the owner slots from parentGameObject when they are empty or events are not yet
   /// registered. It then makes sure an animator state behaviour exists on the owner and subscribes
   /// both handlers to it.
   /// </summary>
   private void SyncUnityHooks()
   {
      SyncEventListeners();
   
      if(SoundSourceObject_previous != SoundSourceObject || !m_RegisteredForEvents)
      {
         SoundSourceObject_previous = SoundSourceObject;
      }
      
      // owner_Connection_4 is the fallback target for the source transform when no
      // SoundSourceObject is assigned.
      if( null == owner_Connection_4 || !m_RegisteredForEvents )
      {
         owner_Connection_4 = parentGameObject;
      }
      
      // owner_Connection_12 is the object whose animator state behaviour supplies the enter and
      // exit events.
      if( null == owner_Connection_12 || !m_RegisteredForEvents )
      {
         owner_Connection_12 = parentGameObject;
         if(null != owner_Connection_12)
         {
             // A uScript_AnimatorStateBehaviour is added when none is found, so the subscription
             // below always has a component to attach to.
             uScript_AnimatorStateBehaviour instance = owner_Connection_12.GetComponent<uScript_AnimatorStateBehaviour>();
             if(null == instance)
             {
                  instance = owner_Connection_12.AddComponent<uScript_AnimatorStateBehaviour>();
             }
             if(null != instance)
             {
               // Enter and exit both feed the same BehaviourId comparison chain, so an id fires
               // its action on either transition.
               instance.OnAnimatorStateEnter += Instance_OnAnimatorStateEnter_11;
               instance.OnAnimatorStateExit  += Instance_OnAnimatorStateExit_11;
             }
         }
      }
   }
   
   /// <summary>
   /// Subscription path used by OnEnable. It only subscribes while m_RegisteredForEvents is false,
   /// and it relies on owner_Connection_12 having been set earlier, for example by SetParent.
   /// </summary>
   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
      
      if(SoundSourceObject_previous != SoundSourceObject || !m_RegisteredForEvents)
      {
         SoundSourceObject_previous = SoundSourceObject;
      }
      
      // This guard stops a second enable from adding the same handlers again while the flag is
      // still true.
      if(false == m_RegisteredForEvents)
      {
         if( null != owner_Connection_12 )
         {
             // The behaviour lookup and add here are the same as in SyncUnityHooks, so both paths
             // end up on a single component on the owner.
             uScript_AnimatorStateBehaviour instance = owner_Connection_12.GetComponent<uScript_AnimatorStateBehaviour>();
             if(null == instance)
             {
                  instance = owner_Connection_12.AddComponent<uScript_AnimatorStateBehaviour>();
             }
             if(null != instance)
             {
               instance.OnAnimatorStateEnter += Instance_OnAnimatorStateEnter_11;
               instance.OnAnimatorStateExit  += Instance_OnAnimatorStateExit_11;
             }
         }
      }
   }
   
   /// <summary>
   /// Empty hook that SyncUnityHooks, RegisterForUnityHooks and Update call every time.
   /// </summary>
   private void SyncEventListeners()
   {
   }
   
   /// <summary>
   /// Removes both animator handlers from the owner's behaviour component. No component is added
   /// here; if none is found, nothing happens.
   /// </summary>
   private void UnregisterEventListeners()
   {
      if(null != owner_Connection_12)
      {
         uScript_AnimatorStateBehaviour instance = owner_Connection_12.GetComponent<uScript_AnimatorStateBehaviour>();
         if(null != instance)
         {
            // These removals must match the additions in the register paths, or later events would
            // reach a disabled graph.
            instance.OnAnimatorStateEnter -= Instance_OnAnimatorStateEnter_11;
            instance.OnAnimatorStateExit  -= Instance_OnAnimatorStateExit_11;
         }
      }
   }
#endregion
   /// <summary>
   /// Owner GameObject supplied by SetParent; it stays null until that call.
   /// </summary>
   private UnityEngine.GameObject parentGameObject = null;
   /// <summary>
   /// Passes the parent down to every logic node, then points both owner slots at it so the hook
   /// methods can find the animator behaviour.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_2.SetParent(g);
      logic_uScriptAct_SetString_uScriptAct_SetString_7.SetParent(g);
      logic_uScriptAct_SetString_uScriptAct_SetString_9.SetParent(g);
      logic_uScript_GraphEvents_uScript_GraphEvents_13.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_15.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_16.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_17.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_19.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_22.SetParent(g);
      logic_uScriptCon_IsNull_uScriptCon_IsNull_24.SetParent(g);
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_26.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_28.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_31.SetParent(g);
      // The two owner slots are set here as well as in SyncUnityHooks, so they are filled before
      // Start runs.
      owner_Connection_4 = parentGameObject;
      owner_Connection_12 = parentGameObject;
   }
   private uScript_GUI thisScriptsOnGuiListener = null;
   /// <summary>
   /// True between an enable or start and the next disable. It gates subscription and is cleared
   /// again in OnDisable so that re-enabling subscribes afresh.
   /// </summary>
   private bool m_RegisteredForEvents = false;
   /// <summary>
   /// When true, a "StopSound" event fades out and then stops Sound; when false, "StopSound" does
   /// nothing.
   /// </summary>
   public bool LoopSound = true;
   [UnityEngine.MultilineAttribute(3)]
   public System.String Sound = "LeafShaking";
   /// <summary>
   /// Position source for every 3D play. It stays null until Relay_In_24 has run on graph enable.
   /// </summary>
   private UnityEngine.Transform local_soundsource_UnityEngine_Transform = default(UnityEngine.Transform);
   [UnityEngine.MultilineAttribute(3)]
   public System.String Sound2 = "LeafShakingLoop";
   
   /// <summary>
   /// Defaults to false, so "StopSound2" only fades Sound2 when this is turned on.
   /// </summary>
   public bool LoopSound2;
   
	uScriptAct_GetTransform logic_uScriptAct_GetTransform_uScriptAct_GetTransform_2 = new uScriptAct_GetTransform( );
	UnityEngine.GameObject logic_uScriptAct_GetTransform_Target_2 = default(UnityEngine.GameObject);
	UnityEngine.Transform logic_uScriptAct_GetTransform_targetTransform_2 = default(UnityEngine.Transform);
	bool logic_uScriptAct_GetTransform_Out_2 = true;
	uScriptAct_SetString logic_uScriptAct_SetString_uScriptAct_SetString_7 = new uScriptAct_SetString( );
	System.String logic_uScriptAct_SetString_Value_7 = (string) "";
	System.Boolean logic_uScriptAct_SetString_ToUpperCase_7 = (bool) false;
	System.Boolean logic_uScriptAct_SetString_ToLowerCase_7 = (bool) false;
	System.Boolean logic_uScriptAct_SetString_TrimWhitespace_7 = (bool) false;
	System.String logic_uScriptAct_SetString_Target_7 = default(System.String);
	bool logic_uScriptAct_SetString_Out_7 = true;
	uScriptAct_SetString logic_uScriptAct_SetString_uScriptAct_SetString_9 = new uScriptAct_SetString( );
	System.String logic_uScriptAct_SetString_Value_9 = (string) "";
	System.Boolean logic_uScriptAct_SetString_ToUpperCase_9 = (bool) false;
	System.Boolean logic_uScriptAct_SetString_ToLowerCase_9 = (bool) false;
	System.Boolean logic_uScriptAct_SetString_TrimWhitespace_9 = (bool) false;
	System.String logic_uScriptAct_SetString_Target_9 = default(System.String);
	bool logic_uScriptAct_SetString_Out_9 = true;
	uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_13 = new uScript_GraphEvents( );
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_15 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_15 = (string) "";
	/// <summary>
	/// The fixed ids that the four comparison nodes check the animator BehaviourId against; the
	/// other three are on comparisons 16, 17 and 19.
	/// </summary>
	System.String logic_uScriptCon_CompareString_B_15 = (string) "StartSound";
	System.Boolean logic_uScriptCon_CompareString_Same_15 = true;
	System.Boolean logic_uScriptCon_CompareString_Different_15 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_16 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_16 = (string) "";
	System.String logic_uScriptCon_CompareString_B_16 = (string) "StartSound2";
	System.Boolean logic_uScriptCon_CompareString_Same_16 = true;
	System.Boolean logic_uScriptCon_CompareString_Different_16 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_17 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_17 = (string) "";
	System.String logic_uScriptCon_CompareString_B_17 = (string) "StopSound";
	System.Boolean logic_uScriptCon_CompareString_Same_17 = true;
	System.Boolean logic_uScriptCon_CompareString_Different_17 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18 = new uScriptCon_CompareBool( );
	System.Boolean logic_uScriptCon_CompareBool_Bool_18 = (bool) (bool) false;
	System.Boolean logic_uScriptCon_CompareBool_True_18 = true;
	System.Boolean logic_uScriptCon_CompareBool_False_18 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_19 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_19 = (string) "";
	System.String logic_uScriptCon_CompareString_B_19 = (string) "StopSound2";
	System.Boolean logic_uScriptCon_CompareString_Same_19 = true;
	System.Boolean logic_uScriptCon_CompareString_Different_19 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21 = new uScriptCon_CompareBool( );
	System.Boolean logic_uScriptCon_CompareBool_Bool_21 = (bool) false;
	System.Boolean logic_uScriptCon_CompareBool_True_21 = true;
	System.Boolean logic_uScriptCon_CompareBool_False_21 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_22 = new uScriptCon_CompareBool( );
	System.Boolean logic_uScriptCon_CompareBool_Bool_22 = (bool) false;
	System.Boolean logic_uScriptCon_CompareBool_True_22 = true;
	System.Boolean logic_uScriptCon_CompareBool_False_22 = true;
	uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_24 = new uScriptCon_IsNull( );
	/// <summary>
	/// Starts empty; Relay_In_24 grows it to one slot the first time it runs.
	/// </summary>
	UnityEngine.GameObject[] logic_uScriptCon_IsNull_Target_24 = new UnityEngine.GameObject[] {};
	bool logic_uScriptCon_IsNull_IsNull_24 = true;
	bool logic_uScriptCon_IsNull_IsNotNull_24 = true;
	uScriptAct_GetTransform logic_uScriptAct_GetTransform_uScriptAct_GetTransform_26 = new uScriptAct_GetTransform( );
	UnityEngine.GameObject logic_uScriptAct_GetTransform_Target_26 = default(UnityEngine.GameObject);
	UnityEngine.Transform logic_uScriptAct_GetTransform_targetTransform_26 = default(UnityEngine.Transform);
	bool logic_uScriptAct_GetTransform_Out_26 = true;
   /// <summary>
   /// Optional object to play from; a null value makes Relay_In_24 fall back to the parent's
   /// transform.
   /// </summary>
   public UnityEngine.GameObject SoundSourceObject = null;
   /// <summary>
   /// Used twice in each stop sequence, once as the fade length and once as the delay before the
   /// hard stop. With 0.7, the fade runs over 0.7 s and the stop is issued when the 0.7 s delay
   /// reports AfterDelay.
   /// </summary>
   public System.Single SoundFadeOutTime = (float) 0.7f;
   private UnityEngine.GameObject SoundSourceObject_previous = null;
   uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_28 = new uScriptAct_Delay( );
   System.Single logic_uScriptAct_Delay_Duration_28 = default(System.Single);
   System.Boolean logic_uScriptAct_Delay_SingleFrame_28 = (bool) false;
   bool logic_uScriptAct_Delay_Immediate_28 = true;
   bool logic_uScriptAct_Delay_AfterDelay_28 = true;
   bool logic_uScriptAct_Delay_Stopped_28 = true;
   /// <summary>
   /// Set when a delay starts, so that Update polls the delay every frame until DrivenDelay()
   /// returns false.
   /// </summary>
   bool logic_uScriptAct_Delay_DrivenDelay_28 = false;
   uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_31 = new uScriptAct_Delay( );
   System.Single logic_uScriptAct_Delay_Duration_31 = default(System.Single);
   System.Boolean logic_uScriptAct_Delay_SingleFrame_31 = (bool) false;
   bool logic_uScriptAct_Delay_Immediate_31 = true;
   bool logic_uScriptAct_Delay_AfterDelay_31 = true;
   bool logic_uScriptAct_Delay_Stopped_31 = true;
   bool logic_uScriptAct_Delay_DrivenDelay_31 = false;
   
   /// <summary>
   /// Defaults to false, so "StartSound2" events are ignored unless this is enabled.
   /// </summary>
   public bool UseSound2;
   
   private UnityEngine.GameObject owner_Connection_4 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject owner_Connection_12 = default(UnityEngine.GameObject);
   /// <summary>
   /// Holds the BehaviourId of the latest animator event; all four comparisons read it.
   /// </summary>
   private System.String local_14_System_String = (string) "";
   /// <summary>
   /// Holds the sound name that is about to play. Relay_In_7 and Relay_In_9 both write it, and
   /// Relay_PlaySound3DAtTransform_0 reads it.
   /// </summary>
   private System.String local_6_System_String = (string) "";
   /// <summary>
   /// The event handlers write the id here before the relay copies it into local_14_System_String.
   /// </summary>
   private System.String event_UnityEngine_GameObject_BehaviourId_11 = (string) "";

   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_0 = "";
   private UnityEngine.Transform method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_0 = null;
   /// <summary>
   /// Fixed play arguments: full volume, null pitch, no delay, empty variation name, no scheduled
   /// time, no chaining, not a single subscribed play.
   /// </summary>
   private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_0 = 1f;
   private System.Nullable<System.Single> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_0 = null;
   private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_0 = (float)0F;
   private System.String method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_0 = "";
   private System.Nullable<System.Double> method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_0 = (double?) null;
   private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_0 = (bool)false;
   private System.Boolean method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_0 = (bool)false;
   private DarkTonic.MasterAudio.PlaySoundResult method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_0 = default(DarkTonic.MasterAudio.PlaySoundResult);
   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_1 = "";
   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_27 = "";
   private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_fadeTime_27 = (System.Single)0F;
   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_30 = "";
   private System.Single method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_fadeTime_30 = (System.Single)0F;
   private string method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_32 = "";
   /// <summary>
   /// Hooks the graph's enable, disable and destroy events to their relays. This is done here so
   /// the hooks are in place before OnEnable forwards to the events node.
   /// </summary>
   public void Awake()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_13.uScriptEnable += uScript_GraphEvents_uScriptEnable_13;
      logic_uScript_GraphEvents_uScript_GraphEvents_13.uScriptDisable += uScript_GraphEvents_uScriptDisable_13;
      logic_uScript_GraphEvents_uScript_GraphEvents_13.uScriptDestroy += uScript_GraphEvents_uScriptDestroy_13;
   }
   /// <summary>
   /// Runs the sync pass and then marks events as registered.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
   }
   
   /// <summary>
   /// Subscribes the animator handlers first and then lets the events node raise its enable. That
   /// enable path resolves the source transform through Relay_In_24.
   /// </summary>
   public void OnEnable()
   {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_uScript_GraphEvents_uScript_GraphEvents_13.OnEnable();
   }
   
   /// <summary>
   /// Forwards the disable first, then unsubscribes and clears the flag so the next OnEnable
   /// registers again.
   /// </summary>
   public void OnDisable()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_13.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   
   /// <summary>
   /// Drives the pending fade-out delays, one for Sound and one for Sound2. Each is polled only
   /// while its DrivenDelay flag is set.
   /// </summary>
   public void Update()
   {
      SyncEventListeners();
      if ( logic_uScriptAct_Delay_DrivenDelay_28 == true ) { Relay_DrivenDelay_28();}
      if ( logic_uScriptAct_Delay_DrivenDelay_31 == true ) { Relay_DrivenDelay_31();}
   }
   
   /// <summary>
   /// Forwards destroy to the events node, then detaches the three handlers that Awake added.
   /// </summary>
   public void OnDestroy()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_13.OnDestroy();
      logic_uScript_GraphEvents_uScript_GraphEvents_13.uScriptEnable -= uScript_GraphEvents_uScriptEnable_13;
      logic_uScript_GraphEvents_uScript_GraphEvents_13.uScriptDisable -= uScript_GraphEvents_uScriptDisable_13;
      logic_uScript_GraphEvents_uScript_GraphEvents_13.uScriptDestroy -= uScript_GraphEvents_uScriptDestroy_13;
   }
   
   /// <summary>
   /// Stores the event's BehaviourId for the comparison chain and starts it.
   /// </summary>
   private void Instance_OnAnimatorStateEnter_11(object o, AnimatorBehaviourEventArgs e)
   {
      event_UnityEngine_GameObject_BehaviourId_11 = e.BehaviourId;
      Relay_OnAnimatorStateEnter_11();
   }
   
   private void Instance_OnAnimatorStateExit_11(object o, AnimatorBehaviourEventArgs e)
   {
      event_UnityEngine_GameObject_BehaviourId_11 = e.BehaviourId;
      Relay_OnAnimatorStateExit_11();
   }
   
   private void uScript_GraphEvents_uScriptEnable_13(object o, System.EventArgs e)
   {
      Relay_uScriptEnable_13();
   }
   
   private void uScript_GraphEvents_uScriptDisable_13(object o, System.EventArgs e)
   {
      Relay_uScriptDisable_13();
   }
   
   private void uScript_GraphEvents_uScriptDestroy_13(object o, System.EventArgs e)
   {
      Relay_uScriptDestroy_13();
   }
   

   
   /// <summary>
   /// Plays the name in local_6_System_String in 3D at local_soundsource_UnityEngine_Transform,
   /// using the fixed arguments in the fields above. Callers must set the name first; the transform
   /// comes from the last enable.
   /// </summary>
   void Relay_PlaySound3DAtTransform_0()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_0 = local_6_System_String;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_0 = local_soundsource_UnityEngine_Transform;
      // The PlaySoundResult returned by MasterAudio is kept in a field.
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_Return_0 = DarkTonic.MasterAudio.MasterAudio.PlaySound3DAtTransform( method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sourceTrans_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_volumePercentage_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_pitch_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_delaySoundTime_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_variationName_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_timeToSchedulePlay_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isChaining_0, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_isSingleSubscribedPlay_0 );
   }
   
   /// <summary>
   /// Hard stop for Sound, reached when its fade-out delay has elapsed.
   /// </summary>
   void Relay_StopAllOfSound_1()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_1 = Sound;
      DarkTonic.MasterAudio.MasterAudio.StopAllOfSound( method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_1 );
   }
   
   /// <summary>
   /// Fallback branch for a null SoundSourceObject. It takes the transform of owner_Connection_4,
   /// the parent, as the source.
   /// </summary>
   void Relay_In_2()
   {
      logic_uScriptAct_GetTransform_Target_2 = owner_Connection_4;
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_2.In(logic_uScriptAct_GetTransform_Target_2, out logic_uScriptAct_GetTransform_targetTransform_2);
      
      local_soundsource_UnityEngine_Transform = logic_uScriptAct_GetTransform_targetTransform_2;
   }
   
   /// <summary>
   /// Copies Sound through the string node with no case changes or trimming, then plays it when the
   /// node reports Out.
   /// </summary>
   void Relay_In_7()
   {
      logic_uScriptAct_SetString_Value_7 = Sound;
      logic_uScriptAct_SetString_uScriptAct_SetString_7.In(logic_uScriptAct_SetString_Value_7, logic_uScriptAct_SetString_ToUpperCase_7, logic_uScriptAct_SetString_ToLowerCase_7, logic_uScriptAct_SetString_TrimWhitespace_7, out logic_uScriptAct_SetString_Target_7);
      
      // Writing the shared name slot before the play call is required, because the play call reads
      // only this field.
      local_6_System_String = logic_uScriptAct_SetString_Target_7;
      
      bool logic_uScriptAct_SetString_uScriptAct_SetString_7_Out = logic_uScriptAct_SetString_uScriptAct_SetString_7.Out;
      
      if ( logic_uScriptAct_SetString_uScriptAct_SetString_7_Out == true )
      {
         Relay_PlaySound3DAtTransform_0();
      }
   }
   
   /// <summary>
   /// Same as Relay_In_7 but for Sound2. It overwrites the shared name slot, so the most recent
   /// start event decides which name plays.
   /// </summary>
   void Relay_In_9()
   {
      logic_uScriptAct_SetString_Value_9 = Sound2;
      logic_uScriptAct_SetString_uScriptAct_SetString_9.In(logic_uScriptAct_SetString_Value_9, logic_uScriptAct_SetString_ToUpperCase_9, logic_uScriptAct_SetString_ToLowerCase_9, logic_uScriptAct_SetString_TrimWhitespace_9, out logic_uScriptAct_SetString_Target_9);
      
      local_6_System_String = logic_uScriptAct_SetString_Target_9;
      
      bool logic_uScriptAct_SetString_uScriptAct_SetString_9_Out = logic_uScriptAct_SetString_uScriptAct_SetString_9.Out;
      
      if ( logic_uScriptAct_SetString_uScriptAct_SetString_9_Out == true )
      {
         Relay_PlaySound3DAtTransform_0();
      }
   }
   
   /// <summary>
   /// Both enter and exit go into the same chain; the id alone picks the action.
   /// </summary>
   void Relay_OnAnimatorStateEnter_11()
   {
      local_14_System_String = event_UnityEngine_GameObject_BehaviourId_11;
      Relay_In_15();
   }
   
   void Relay_OnAnimatorStateExit_11()
   {
      local_14_System_String = event_UnityEngine_GameObject_BehaviourId_11;
      Relay_In_15();
   }
   
   /// <summary>
   /// Graph enable resolves the source transform; this is the only place
   /// local_soundsource_UnityEngine_Transform gets set.
   /// </summary>
   void Relay_uScriptEnable_13()
   {
      Relay_In_24();
   }
   
   /// <summary>
   /// Disable and destroy have no graph actions attached.
   /// </summary>
   void Relay_uScriptDisable_13()
   {
   }
   
   void Relay_uScriptDestroy_13()
   {
   }
   
   /// <summary>
   /// First link in the id chain. The Same output plays Sound, and the Different output moves on to
   /// the "StartSound2" check. Example: the id "StopSound" fails here and at 16, then matches at
   /// 17.
   /// </summary>
   void Relay_In_15()
   {
      logic_uScriptCon_CompareString_A_15 = local_14_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_15.In(logic_uScriptCon_CompareString_A_15, logic_uScriptCon_CompareString_B_15);
      
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_15_Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_15.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_15_Different = logic_uScriptCon_CompareString_uScriptCon_CompareString_15.Different;
      
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_15_Same == true )
      {
         Relay_In_7();
      }
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_15_Different == true )
      {
         Relay_In_16();
      }
   }
   
   /// <summary>
   /// "StartSound2" check. A match plays Sound2 only if UseSound2 is set; a mismatch continues to
   /// the "StopSound" check.
   /// </summary>
   void Relay_In_16()
   {
      logic_uScriptCon_CompareString_A_16 = local_14_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_16.In(logic_uScriptCon_CompareString_A_16, logic_uScriptCon_CompareString_B_16);
      
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_16.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Different = logic_uScriptCon_CompareString_uScriptCon_CompareString_16.Different;
      
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Same == true )
      {
         Relay_In_22();
      }
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Different == true )
      {
         Relay_In_17();
      }
   }
   
   /// <summary>
   /// "StopSound" check. A match goes to the LoopSound gate, and a mismatch continues to the last
   /// check.
   /// </summary>
   void Relay_In_17()
   {
      logic_uScriptCon_CompareString_A_17 = local_14_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_17.In(logic_uScriptCon_CompareString_A_17, logic_uScriptCon_CompareString_B_17);
      
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_17_Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_17_Different = logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Different;
      
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_17_Same == true )
      {
         Relay_In_18();
      }
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_17_Different == true )
      {
         Relay_In_19();
      }
   }
   
   /// <summary>
   /// Only a looping Sound gets faded out and stopped. When LoopSound is false, the False output is
   /// not wired, so nothing happens.
   /// </summary>
   void Relay_In_18()
   {
      logic_uScriptCon_CompareBool_Bool_18 = LoopSound;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.In(logic_uScriptCon_CompareBool_Bool_18);
      
      bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18_True = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18.True;
      
      
      if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_18_True == true )
      {
         Relay_FadeOutAllOfSound_27();
      }
   }
   
   /// <summary>
   /// Last check in the chain. Ids that match none of the four strings end here without any action.
   /// </summary>
   void Relay_In_19()
   {
      logic_uScriptCon_CompareString_A_19 = local_14_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_19.In(logic_uScriptCon_CompareString_A_19, logic_uScriptCon_CompareString_B_19);
      
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_19_Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_19.Same;
      
      
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_19_Same == true )
      {
         Relay_In_21();
      }
   }
   
   /// <summary>
   /// Gate for Sound2's stop. It requires LoopSound2, which defaults to false.
   /// </summary>
   void Relay_In_21()
   {
      logic_uScriptCon_CompareBool_Bool_21 = LoopSound2;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21.In(logic_uScriptCon_CompareBool_Bool_21);
      
      bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21_True = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21.True;
      
      
      if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21_True == true )
      {
         Relay_FadeOutAllOfSound_30();
      }
   }
   
   /// <summary>
   /// Gate for Sound2's start, driven by UseSound2.
   /// </summary>
   void Relay_In_22()
   {
      logic_uScriptCon_CompareBool_Bool_22 = UseSound2;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_22.In(logic_uScriptCon_CompareBool_Bool_22);
      
      bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_22_True = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_22.True;
      
      
      if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_22_True == true )
      {
         Relay_In_9();
      }
   }
   
   /// <summary>
   /// Chooses the source transform. The null check looks at a one-element array holding
   /// SoundSourceObject: a null object uses the parent's transform, otherwise the object's own
   /// transform.
   /// </summary>
   void Relay_In_24()
   {
      int index_24 = (int)0;
      if(SoundSourceObject_previous != SoundSourceObject || !m_RegisteredForEvents)
      {
         SoundSourceObject_previous = SoundSourceObject;
      }
      
      // The first call finds Length 0 <= 0 and resizes the array to 1; later calls reuse that
      // single slot.
      if ( logic_uScriptCon_IsNull_Target_24.Length <= index_24 )  
      {
         System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptCon_IsNull_Target_24, index_24 + 1);
      } 
      
      // The post-increment leaves index_24 at 1, but only slot 0 is ever filled.
      logic_uScriptCon_IsNull_Target_24[index_24++] = SoundSourceObject;
      logic_uScriptCon_IsNull_uScriptCon_IsNull_24.In(logic_uScriptCon_IsNull_Target_24);
      
      bool logic_uScriptCon_IsNull_uScriptCon_IsNull_24_IsNull = logic_uScriptCon_IsNull_uScriptCon_IsNull_24.IsNull;
      bool logic_uScriptCon_IsNull_uScriptCon_IsNull_24_IsNotNull = logic_uScriptCon_IsNull_uScriptCon_IsNull_24.IsNotNull;
      
      
      // The IsNull output resolves through the parent and the IsNotNull output through
      // SoundSourceObject. Both write the same transform field.
      if ( logic_uScriptCon_IsNull_uScriptCon_IsNull_24_IsNull == true )
      {
         Relay_In_2();
      }
      
      if ( logic_uScriptCon_IsNull_uScriptCon_IsNull_24_IsNotNull == true )
      {
         Relay_In_26();
      }
   }
   
   /// <summary>
   /// Takes the transform of SoundSourceObject as the 3D play source.
   /// </summary>
   void Relay_In_26()
   {
      if(SoundSourceObject_previous != SoundSourceObject || !m_RegisteredForEvents)
      {
         SoundSourceObject_previous = SoundSourceObject;
      }
      
      logic_uScriptAct_GetTransform_Target_26 = SoundSourceObject;
      logic_uScriptAct_GetTransform_uScriptAct_GetTransform_26.In(logic_uScriptAct_GetTransform_Target_26, out logic_uScriptAct_GetTransform_targetTransform_26);
      
      local_soundsource_UnityEngine_Transform = logic_uScriptAct_GetTransform_targetTransform_26;
   }
   
   /// <summary>
   /// Starts a fade of all instances of Sound over SoundFadeOutTime, then arms the delay that leads
   /// to the hard stop.
   /// </summary>
   void Relay_FadeOutAllOfSound_27()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_27 = Sound;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_fadeTime_27 = SoundFadeOutTime;
      DarkTonic.MasterAudio.MasterAudio.FadeOutAllOfSound( method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_27, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_fadeTime_27 );

      // The delay has to follow the fade so that the stop comes after the fade has had its time.
      Relay_In_28();

   }
   
   /// <summary>
   /// Starts the delay for SoundFadeOutTime and sets the flag so that Update keeps polling it.
   /// </summary>
   void Relay_In_28()
   {
      logic_uScriptAct_Delay_Duration_28 = SoundFadeOutTime;
      logic_uScriptAct_Delay_uScriptAct_Delay_28.In(logic_uScriptAct_Delay_Duration_28, logic_uScriptAct_Delay_SingleFrame_28 );
      // Without this flag, Update would never call Relay_DrivenDelay_28, and the stop would only
      // happen if AfterDelay were already true below.
      logic_uScriptAct_Delay_DrivenDelay_28 = true;
      
      bool logic_uScriptAct_Delay_uScriptAct_Delay_28_AfterDelay = logic_uScriptAct_Delay_uScriptAct_Delay_28.AfterDelay;
      
      
      // If the delay node reports AfterDelay on this call, the stop is issued at once rather than
      // waiting for Update.
      if ( logic_uScriptAct_Delay_uScriptAct_Delay_28_AfterDelay == true )
      {
         Relay_StopAllOfSound_1();
      }
   }
   
   /// <summary>
   /// Calls Stop on the delay node with the same duration and re-arms polling. The StopAllOfSound
   /// call still follows whenever AfterDelay reads true.
   /// </summary>
   void Relay_Stop_28()
   {
      logic_uScriptAct_Delay_Duration_28 = SoundFadeOutTime;
      logic_uScriptAct_Delay_uScriptAct_Delay_28.Stop(logic_uScriptAct_Delay_Duration_28, logic_uScriptAct_Delay_SingleFrame_28 );
      logic_uScriptAct_Delay_DrivenDelay_28 = true;
      
      bool logic_uScriptAct_Delay_uScriptAct_Delay_28_AfterDelay = logic_uScriptAct_Delay_uScriptAct_Delay_28.AfterDelay;
      
      
      if ( logic_uScriptAct_Delay_uScriptAct_Delay_28_AfterDelay == true )
      {
         Relay_StopAllOfSound_1();
      }
   }
   
   /// <summary>
   /// Per-frame poll from Update. The flag takes DrivenDelay()'s return value, so polling ends once
   /// it returns false. The stop fires only on a frame where that return is true and AfterDelay is
   /// set.
   /// </summary>
   void Relay_DrivenDelay_28()
   {
      logic_uScriptAct_Delay_Duration_28 = SoundFadeOutTime;
      logic_uScriptAct_Delay_DrivenDelay_28 = logic_uScriptAct_Delay_uScriptAct_Delay_28.DrivenDelay( );
      
      if ( logic_uScriptAct_Delay_DrivenDelay_28 && logic_uScriptAct_Delay_uScriptAct_Delay_28.AfterDelay )
      {
         Relay_StopAllOfSound_1();
      }
   }
   
   /// <summary>
   /// Sound2 version of the fade-out. It uses the same SoundFadeOutTime and its own delay node 31.
   /// </summary>
   void Relay_FadeOutAllOfSound_30()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_30 = Sound2;
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_fadeTime_30 = SoundFadeOutTime;
      DarkTonic.MasterAudio.MasterAudio.FadeOutAllOfSound( method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_30, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_fadeTime_30 );

      Relay_In_31();

   }
   
   /// <summary>
   /// Arms delay 31 for Update polling. The Sound2 stop goes through Relay_StopAllOfSound_32
   /// instead of Relay_StopAllOfSound_1.
   /// </summary>
   void Relay_In_31()
   {
      logic_uScriptAct_Delay_Duration_31 = SoundFadeOutTime;
      logic_uScriptAct_Delay_uScriptAct_Delay_31.In(logic_uScriptAct_Delay_Duration_31, logic_uScriptAct_Delay_SingleFrame_31 );
      logic_uScriptAct_Delay_DrivenDelay_31 = true;
      
      bool logic_uScriptAct_Delay_uScriptAct_Delay_31_AfterDelay = logic_uScriptAct_Delay_uScriptAct_Delay_31.AfterDelay;
      
      
      if ( logic_uScriptAct_Delay_uScriptAct_Delay_31_AfterDelay == true )
      {
         Relay_StopAllOfSound_32();
      }
   }
   
   /// <summary>
   /// Stop entry for delay 31, matching Relay_Stop_28 but ending in the Sound2 stop.
   /// </summary>
   void Relay_Stop_31()
   {
      logic_uScriptAct_Delay_Duration_31 = SoundFadeOutTime;
      logic_uScriptAct_Delay_uScriptAct_Delay_31.Stop(logic_uScriptAct_Delay_Duration_31, logic_uScriptAct_Delay_SingleFrame_31 );
      logic_uScriptAct_Delay_DrivenDelay_31 = true;
      
      bool logic_uScriptAct_Delay_uScriptAct_Delay_31_AfterDelay = logic_uScriptAct_Delay_uScriptAct_Delay_31.AfterDelay;
      
      
      if ( logic_uScriptAct_Delay_uScriptAct_Delay_31_AfterDelay == true )
      {
         Relay_StopAllOfSound_32();
      }
   }
   
   /// <summary>
   /// Per-frame poll for delay 31, following the same rules as Relay_DrivenDelay_28.
   /// </summary>
   void Relay_DrivenDelay_31()
   {
      logic_uScriptAct_Delay_Duration_31 = SoundFadeOutTime;
      logic_uScriptAct_Delay_DrivenDelay_31 = logic_uScriptAct_Delay_uScriptAct_Delay_31.DrivenDelay( );
      
      if ( logic_uScriptAct_Delay_DrivenDelay_31 && logic_uScriptAct_Delay_uScriptAct_Delay_31.AfterDelay )
      {
         Relay_StopAllOfSound_32();
      }
   }
   
   /// <summary>
   /// Hard stop for every instance of Sound2, reached once its fade delay reports AfterDelay.
   /// </summary>
   void Relay_StopAllOfSound_32()
   {
      method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_32 = Sound2;
      DarkTonic.MasterAudio.MasterAudio.StopAllOfSound( method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sType_32 );
   }
}
