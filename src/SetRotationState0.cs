/*
 * Runs a graph that, when an entity state starts on the owning GameObject, turns a "Slave"
 * GameObject from its current world rotation to a target rotation and then reports the state as
 * finished. The logic class `SetRotationState0` keeps each action node's inputs and outputs in
 * fields and chains the nodes through Relay_ methods: a state-start event reads the first Euler
 * triple from a sibling `SetRotationHelper_Component`, builds start and end quaternions, and
 * starts an interpolation. `Update` then polls the interpolator every frame, applies each new
 * value to the Slave, and fires the finished node when it completes. `SetRotationState0_Component`
 * owns one `SetRotationState0` and forwards Unity's Awake, OnEnable, Start, Update, OnDisable and
 * OnDestroy calls to it. `SetParent` must run before the lifecycle calls, because it supplies the
 * owner object that event registration and the helper lookups depend on.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;

/// <summary>
/// Logic half of the graph; it has no Unity callbacks of its own and only acts when
/// `SetRotationState0_Component` forwards lifecycle calls to it.
/// </summary>
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
[System.Serializable()]
public class SetRotationState0 : uScriptLogic
{
    /// <summary>
    /// True between OnEnable/Start and OnDisable; the hook methods read it to decide whether the
    /// state-start handler still needs to be attached.
    /// </summary>
    bool m_RegisteredForEvents = false;
    
    // Declare Variables
    private UnityEngine.GameObject parentGameObject;
        uScript_GUI thisScriptsOnGuiListener;
        
        /// <summary>
        /// Euler components split out of the chosen vector: local_6 receives X, local_4 receives Y
        /// and local_7 receives Z (see Relay_In_9), and Relay_In_8 reads them back in that order.
        /// </summary>
        System.Single local_4_System_Single = (float)0;
        System.Single local_6_System_Single = (float)0;
        System.Single local_7_System_Single = (float)0;
        
    //Variables Declarations
        private UnityEngine.Vector3 local_14_UnityEngine_Vector3= new Vector3( (float)0, (float)0, (float)0 );
        /// <summary>
        /// local_15 holds the interpolator's latest value, which Relay_In_16 writes to the Slave;
        /// local_14 above holds the vector picked from the Rotations list.
        /// </summary>
        private UnityEngine.Quaternion local_15_UnityEngine_Quaternion= new Quaternion( (float)0, (float)0, (float)0, (float)0 );
        /// <summary>
        /// Start rotation of the interpolation, taken from the Slave's world rotation in Relay_In_1
        /// before Relay_Begin_0 reads it.
        /// </summary>
        private UnityEngine.Quaternion local_2_UnityEngine_Quaternion= new Quaternion( (float)0, (float)0, (float)0, (float)0 );
        /// <summary>
        /// End rotation of the interpolation, built from the picked Euler vector in Relay_In_8.
        /// </summary>
        private UnityEngine.Quaternion local_5_UnityEngine_Quaternion= new Quaternion( (float)0, (float)0, (float)0, (float)0 );
        
        /// <summary>
        /// A single interpolator instance is shared by Begin, Stop, Resume and Driven, so all of
        /// them act on the same running interpolation.
        /// </summary>
        uScriptAct_InterpolateQuaternionLinearSmooth logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0 = new uScriptAct_InterpolateQuaternionLinearSmooth( );
        UnityEngine.Quaternion logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = new Quaternion( );
        UnityEngine.Quaternion logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = new Quaternion( );
        /// <summary>
        /// Fixed time argument passed to every Begin, Stop and Resume call on the interpolator.
        /// </summary>
        System.Single logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0 = (float)2;
        uScript_Lerper.LoopType logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0 = (uScript_Lerper.LoopType)(0);
        System.Single logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0 = (float)0;
        bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0 = (bool)true;
        System.Int32 logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0 = (int)-1;
        UnityEngine.Quaternion logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
        System.Boolean logic_uScriptAct_InterpolateQuaternionLinearSmooth_Started_0 = (bool)true;
        System.Boolean logic_uScriptAct_InterpolateQuaternionLinearSmooth_Stopped_0 = (bool)true;
        System.Boolean logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = (bool)true;
        /// <summary>
        /// While true, Update calls Relay_Driven_0 each frame; Begin, Stop and Resume set it, and
        /// the interpolator's Driven return value overwrites it.
        /// </summary>
        bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = false;
        System.Boolean logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = (bool)true;
        /// <summary>
        /// Object whose `uScript_EntityStateStart` component raises the start event and whose
        /// helper supplies Rotations; it is set to the parent object by SetParent and
        /// SyncUnityHooks.
        /// </summary>
        UnityEngine.GameObject owner_Connection_3 = null;
        UnityEngine.GameObject logic_uScriptAct_GetPositionAndRotation_Target_1 = default(UnityEngine.GameObject);
        /// <summary>
        /// False asks the node for world-space values, matching the World space used when the
        /// rotation is written back.
        /// </summary>
        bool logic_uScriptAct_GetPositionAndRotation_GetLocal_1 = (bool)false;
        uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1 = new uScriptAct_GetPositionAndRotation( );
        UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_1;
        UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_1;
        UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_1;
        UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_1;
        UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_1;
        UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_1;
        System.Boolean logic_uScriptAct_GetPositionAndRotation_Out_1 = true;
        System.Single logic_uScriptAct_QuaternionEuler_x_8 = (float)0;
        System.Single logic_uScriptAct_QuaternionEuler_y_8 = (float)0;
        System.Single logic_uScriptAct_QuaternionEuler_z_8 = (float)0;
        UnityEngine.Quaternion logic_uScriptAct_QuaternionEuler_result_8;
        uScriptAct_QuaternionEuler logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8 = new uScriptAct_QuaternionEuler( );
        System.Boolean logic_uScriptAct_QuaternionEuler_Out_8 = true;
        UnityEngine.Vector3 logic_uScriptAct_GetComponentsVector3_InputVector3_9 = new Vector3( );
        System.Single logic_uScriptAct_GetComponentsVector3_X_9;
        System.Single logic_uScriptAct_GetComponentsVector3_Y_9;
        System.Single logic_uScriptAct_GetComponentsVector3_Z_9;
        uScriptAct_GetComponentsVector3 logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9 = new uScriptAct_GetComponentsVector3( );
        System.Boolean logic_uScriptAct_GetComponentsVector3_Out_9 = true;
        uScriptAct_EntityStateFinished logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_11 = new uScriptAct_EntityStateFinished( );
        UnityEngine.GameObject logic_uScriptAct_EntityStateFinished_gameObject_11 = default(UnityEngine.GameObject);
        System.Boolean logic_uScriptAct_EntityStateFinished_Out_11 = true;
        /// <summary>
        /// Object whose helper supplies Slave and which is passed to the state-finished node; it is
        /// set to the same parent object as owner_Connection_3.
        /// </summary>
        UnityEngine.GameObject owner_Connection_18 = null;
        /// <summary>
        /// Never changed in this class, so AtIndex always reads element 0 of the Rotations list.
        /// </summary>
        System.Int32 logic_uScriptAct_AccessListVector3_Index_12 = (int)0;
        /// <summary>
        /// Reused buffer that each Relay_*_12 call resizes to the helper's Rotations length and
        /// fills before the list node reads it.
        /// </summary>
        UnityEngine.Vector3[] logic_uScriptAct_AccessListVector3_List_12 = new UnityEngine.Vector3[] {} ;
        UnityEngine.Vector3 logic_uScriptAct_AccessListVector3_Value_12;
        uScriptAct_AccessListVector3 logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12 = new uScriptAct_AccessListVector3( );
        System.Boolean logic_uScriptAct_AccessListVector3_Out_12 = true;
        /// <summary>
        /// Grown to at least one element by Relay_In_16, which then overwrites element 0 with the
        /// current Slave.
        /// </summary>
        UnityEngine.GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_16 = new UnityEngine.GameObject[] {} ;
        UnityEngine.Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_16 = new Quaternion( );
        UnityEngine.Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_16 = UnityEngine.Space.World;
        /// <summary>
        /// False makes the node set the rotation directly instead of adding it to the current one,
        /// so each frame lands exactly on the interpolated value.
        /// </summary>
        System.Boolean logic_uScriptAct_SetGameObjectRotationQ_AsOffset_16 = (bool)false;
        uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_16 = new uScriptAct_SetGameObjectRotationQ( );
        System.Boolean logic_uScriptAct_SetGameObjectRotationQ_Out_16 = true;

        
        /// <summary>
        /// Get the 'Rotations' variable for the 'Detox - ScriptEditor' property.
        /// </summary>
        private UnityEngine.Vector3[] property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh()
        {
            // Looks up the helper afresh on every call, so a helper added or replaced at runtime
            // is picked up on the next event.
            SetRotationHelper_Component tempObject = null;
                if (null != owner_Connection_3)
                {
                    tempObject = owner_Connection_3.GetComponent<SetRotationHelper_Component>();
                }
                
                if (null != tempObject)
                {
                    // Returns a new array, so later resizing or copying into the list buffer never
                    // touches the helper's own storage.
                    return new List<Vector3>(tempObject.Rotations).ToArray();
                }
                // With no owner or no helper the list is empty, and the list buffer is then
                // resized to length zero.
                return new Vector3[0];
    }

    /// <summary>
    /// Source array that Set_Refresh copies into the helper's Rotations.
    /// </summary>
    private UnityEngine.Vector3[] property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13 = new Vector3[0];

        /// <summary>
        /// Set the 'Rotations' variable for the 'Detox - ScriptEditor' property.
        /// </summary>
        private void property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Set_Refresh()
        {
            // Writes back only when the owner has the helper; otherwise the value is dropped
            // silently.
            SetRotationHelper_Component tempObject = null;
                if (null != owner_Connection_3)
                {
                    tempObject = owner_Connection_3.GetComponent<SetRotationHelper_Component>();
                }
                
                if (null != tempObject)
                {
                    // Copies through a List so the helper gets its own array rather than this
                    // field's instance.
                    tempObject.Rotations = new List<Vector3>(property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13).ToArray();
                }
        }

        /// <summary>
        /// Get the 'Slave' variable for the 'Detox - ScriptEditor' property.
        /// </summary>
        private UnityEngine.GameObject property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh()
        {
            // Looks up the helper on owner_Connection_18 on each call, so the Slave is always the
            // helper's current value.
            SetRotationHelper_Component tempObject = null;
                if (null != owner_Connection_18)
                {
                    tempObject = owner_Connection_18.GetComponent<SetRotationHelper_Component>();
                }
                
                if (null != tempObject)
                {
                    return tempObject.Slave;
                }
                // Returns null when there is no owner or helper; that null then becomes the target
                // of the rotation nodes.
                return default(GameObject);
    }

    private UnityEngine.GameObject property_Slave_Detox_ScriptEditor_Parameter_Slave_17 = default(GameObject);
    /// <summary>
    /// Last Slave seen by Relay_In_1 or Relay_In_16, updated when the looked-up Slave differs or
    /// the graph is not registered.
    /// </summary>
    private UnityEngine.GameObject property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous = default(GameObject);

        /// <summary>
        /// Set the 'Slave' variable for the 'Detox - ScriptEditor' property.
        /// </summary>
        private void property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Set_Refresh()
        {
            // Pushes the cached Slave field into the helper, doing nothing when the owner lacks
            // the helper.
            SetRotationHelper_Component tempObject = null;
                if (null != owner_Connection_18)
                {
                    tempObject = owner_Connection_18.GetComponent<SetRotationHelper_Component>();
                }
                
                if (null != tempObject)
                {
                    tempObject.Slave = property_Slave_Detox_ScriptEditor_Parameter_Slave_17;
                }
        }

        
    

    /// <summary>
    /// Binds both owner connections to the parent and attaches the state-start handler, but only
    /// when the owner is missing or registration has not happened yet.
    /// </summary>
    void SyncUnityHooks()
    {
        SyncEventListeners();
        // During normal Unity ordering, OnEnable has already registered by the time Start calls
        // this, so the flag is true and this block is skipped.
        if( (null == owner_Connection_3)||(m_RegisteredForEvents == false))
        {
            owner_Connection_3 = parentGameObject;
            if(null != owner_Connection_3)
            {
                //Automatically plug-in Entity Behavior event proxy component.
                uScript_EntityStateStart tempRef___a = owner_Connection_3.GetComponent<uScript_EntityStateStart>();
                if (null == tempRef___a)
                {
                    // Adds the event proxy component if the owner lacks one, so the state-start
                    // event has a source.
                    tempRef___a = owner_Connection_3.AddComponent<uScript_EntityStateStart>();
                }
                if (null != tempRef___a)
                {
                    // The handler is added with +=, so it runs once per subscription made while
                    // the graph is enabled.
                    tempRef___a.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler( Instance_OnStateStart_10 );
                }
            }
            
        }
        // Only rebinds the connection here; Slave and the finished node read owner_Connection_18
        // lazily.
        if( (null == owner_Connection_18)||(m_RegisteredForEvents == false))
        {
            owner_Connection_18 = parentGameObject;
        }
        
    }
    
    /// <summary>
    /// Called from OnEnable; it attaches the handler only if the graph is not registered and
    /// SetParent has already provided an owner.
    /// </summary>
    void RegisterForUnityHooks()
    {
            
            SyncEventListeners();
            // After OnDisable clears the flag, a later OnEnable passes this test again and
            // re-subscribes.
            if((m_RegisteredForEvents == false)&&(null != owner_Connection_3))
               {
                uScript_EntityStateStart tempRef___b = owner_Connection_3.GetComponent<uScript_EntityStateStart>();
                if (null == tempRef___b)
                {
                    tempRef___b = owner_Connection_3.AddComponent<uScript_EntityStateStart>();
                }
                if (null != tempRef___b)
                {
                    tempRef___b.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler( Instance_OnStateStart_10 );
                }
                }
    }
    
    /// <summary>
    /// Empty hook that SyncUnityHooks, RegisterForUnityHooks and Update all call.
    /// </summary>
    void SyncEventListeners()
    {
    }
    
    /// <summary>
    /// Detaches the state-start handler so a disabled graph ignores state starts; the proxy
    /// component itself is left on the owner.
    /// </summary>
    void UnregisterEventListeners()
      {
            
            if(null != owner_Connection_3)
            {
                    uScript_EntityStateStart component = owner_Connection_3.GetComponent<uScript_EntityStateStart>();
                    if (null != component)
                    {
                        // Removing a newly constructed delegate works because delegates that wrap
                        // the same method on the same instance compare equal.
                        component.OnStateStart -= new uScript_EntityStateStart.uScriptEventHandler( Instance_OnStateStart_10 );
                    }
            }
    }
    
    /// <summary>
    /// Must run before OnEnable and Start, because both event registration and helper lookups use
    /// the owner connections assigned here.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
                          logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.SetParent(g);
                logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.SetParent(g);
                logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8.SetParent(g);
                logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9.SetParent(g);
                logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_11.SetParent(g);
                logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.SetParent(g);
                logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_16.SetParent(g);
        // Both connections point at the same parent object, so the Rotations and Slave lookups
        // search one GameObject for the helper.
        owner_Connection_3 = parentGameObject;
        owner_Connection_18 = parentGameObject;
    }
    /// <summary>
    /// Empty, but the component still calls it before SetParent.
    /// </summary>
    public void Awake()
    {
    }
    
    // Use this for initialization
    public void Start()
    {
        // Start follows OnEnable, so the flag set there usually leaves SyncUnityHooks with nothing
        // to do.
        SyncUnityHooks();
        m_RegisteredForEvents = true;}
    
    public void OnEnable()
    {
        
        // Subscribes before the flag is set, because RegisterForUnityHooks only acts while the
        // flag is false.
        RegisterForUnityHooks();
            m_RegisteredForEvents = true;
    }
    
    public void OnDisable()
    {
        
            // Unsubscribes and then clears the flag, so the next OnEnable registers again.
            UnregisterEventListeners();
            m_RegisteredForEvents = false;
    }
    
    // Update is called once per frame
    public void Update()
    {
        SyncEventListeners();
        
        // Advances the interpolation one step per frame for as long as the interpolator reports it
        // is still driven.
        if (logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0) {
        Relay_Driven_0();
        }
    }
    
    public void OnDestroy()
    {
    }

/// <summary>
/// Event entry point; the sender and event args are ignored, and every state start restarts the
/// whole chain from the list lookup.
/// </summary>
void Instance_OnStateStart_10(object o, EntityEventArgs e)
    {
        Relay_OnStateStart_10();
    }

/// <summary>
/// Starts a new interpolation from local_2 to local_5, stores its first value in local_15, and then
/// dispatches on the interpolator's status.
/// </summary>
void Relay_Begin_0()
    {
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
        // The remaining arguments are the fixed time, loop type, loop delay, smooth flag and loop
        // count fields set at declaration.
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Begin( logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0, out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
        // Arms per-frame polling in Update; without this the rotation would only be applied once,
        // at the start.
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = true;
        local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
        // Interpolating applies the current value to the Slave; Finished ends the entity state.
        // Both outputs fire if both flags are set.
        if ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 )
        {
            Relay_In_16();
        }
        if ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 )
        {
            Relay_In_11();
        }
    }

/// <summary>
/// Same flow as Relay_Begin_0, but calls Stop on the shared interpolator and still re-arms the
/// Driven flag.
/// </summary>
void Relay_Stop_0()
    {
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Stop( logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0, out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = true;
        local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
        if ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 )
        {
            Relay_In_16();
        }
        if ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 )
        {
            Relay_In_11();
        }
    }

/// <summary>
/// Same flow as Relay_Begin_0, but calls Resume so the shared interpolator continues from its
/// paused state.
/// </summary>
void Relay_Resume_0()
    {
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Resume( logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0, out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = true;
        local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
        if ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 )
        {
            Relay_In_16();
        }
        if ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 )
        {
            Relay_In_11();
        }
    }

/// <summary>
/// Per-frame step from Update; the start and end fields are refreshed but not passed to Driven,
/// which advances the existing interpolation.
/// </summary>
void Relay_Driven_0()
    {
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
        // The return value decides whether Update keeps polling; once it is false, polling stops
        // until Begin, Stop or Resume sets the flag again.
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Driven( out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
        // On a frame that is not driven, the previous value and flags are kept, and the checks
        // below fire nothing.
        if (logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0) {
        local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
        logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
        }
        if ( ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 == true ) && ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 ) )
        {
            Relay_In_16();
        }
        if ( ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 == true ) && ( logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 ) )
        {
            Relay_In_11();
        }
    }

/// <summary>
/// Copies the helper's current Rotations into the list buffer, reads element 0 into local_14, and
/// continues to Relay_In_1 if the node signals Out.
/// </summary>
void Relay_AtIndex_12()
    {
        {
            System.Array result;
                        
            int index = 0;
            // Fetched again on every event, so edits to the helper's list take effect on the next
            // state start.
            result = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();

            // The buffer is resized only when the length changes; for example a 3-element
            // Rotations list into a 0-length buffer resizes it to 3, then copies elements 0 to 2.
            if (logic_uScriptAct_AccessListVector3_List_12.Length != index+result.Length)
                System.Array.Resize<UnityEngine.Vector3>(ref logic_uScriptAct_AccessListVector3_List_12, index+result.Length);
            System.Array.Copy(result, 0, logic_uScriptAct_AccessListVector3_List_12, index, result.Length);
            index += result.Length;
        }
        // The index passed here is always 0.
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.AtIndex( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
        local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
        logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
        // The Slave's rotation is read and the chain continues only when the list node raises Out.
        if ( logic_uScriptAct_AccessListVector3_Out_12 )
        {
            Relay_In_1();
        }
    }

/// <summary>
/// Same as Relay_AtIndex_12, but asks the list node for its First entry.
/// </summary>
void Relay_First_12()
    {
        {
            System.Array result;
                        
            int index = 0;
            result = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();

            if (logic_uScriptAct_AccessListVector3_List_12.Length != index+result.Length)
                System.Array.Resize<UnityEngine.Vector3>(ref logic_uScriptAct_AccessListVector3_List_12, index+result.Length);
            System.Array.Copy(result, 0, logic_uScriptAct_AccessListVector3_List_12, index, result.Length);
            index += result.Length;
        }
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.First( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
        local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
        logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
        if ( logic_uScriptAct_AccessListVector3_Out_12 )
        {
            Relay_In_1();
        }
    }

/// <summary>
/// Same as Relay_AtIndex_12, but asks the list node for its Last entry.
/// </summary>
void Relay_Last_12()
    {
        {
            System.Array result;
                        
            int index = 0;
            result = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();

            if (logic_uScriptAct_AccessListVector3_List_12.Length != index+result.Length)
                System.Array.Resize<UnityEngine.Vector3>(ref logic_uScriptAct_AccessListVector3_List_12, index+result.Length);
            System.Array.Copy(result, 0, logic_uScriptAct_AccessListVector3_List_12, index, result.Length);
            index += result.Length;
        }
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Last( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
        local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
        logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
        if ( logic_uScriptAct_AccessListVector3_Out_12 )
        {
            Relay_In_1();
        }
    }

/// <summary>
/// Same as Relay_AtIndex_12, but asks the list node for a Random entry.
/// </summary>
void Relay_Random_12()
    {
        {
            System.Array result;
                        
            int index = 0;
            result = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();

            if (logic_uScriptAct_AccessListVector3_List_12.Length != index+result.Length)
                System.Array.Resize<UnityEngine.Vector3>(ref logic_uScriptAct_AccessListVector3_List_12, index+result.Length);
            System.Array.Copy(result, 0, logic_uScriptAct_AccessListVector3_List_12, index, result.Length);
            index += result.Length;
        }
        logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Random( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
        local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
        logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
        if ( logic_uScriptAct_AccessListVector3_Out_12 )
        {
            Relay_In_1();
        }
    }

/// <summary>
/// Writes the current interpolated rotation, local_15, onto the Slave in world space; it runs on
/// every Interpolating output.
/// </summary>
void Relay_In_16()
    {
        
        property_Slave_Detox_ScriptEditor_Parameter_Slave_17 = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
        
        
        // Only records the newly seen Slave; nothing else depends on whether it changed.
        if( ( property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous != property_Slave_Detox_ScriptEditor_Parameter_Slave_17 ) || m_RegisteredForEvents == false)
        {
            property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous = property_Slave_Detox_ScriptEditor_Parameter_Slave_17;
            
        }
        
        {
            int index = 0;
            // The target array is grown to one element the first time and then reused, so only
            // element 0 is refreshed after that.
            if (logic_uScriptAct_SetGameObjectRotationQ_Target_16.Length <= index)
                System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_SetGameObjectRotationQ_Target_16, index + 1);
            
                // Looked up again rather than reusing the field above, so the target is the
                // helper's Slave at this moment.
                logic_uScriptAct_SetGameObjectRotationQ_Target_16[index++] = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
        }
        // Copied per call so each frame's output reaches the node, not the value from the first
        // frame.
        logic_uScriptAct_SetGameObjectRotationQ_Rotation_16 = local_15_UnityEngine_Quaternion;
        logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_16.In( logic_uScriptAct_SetGameObjectRotationQ_Target_16, logic_uScriptAct_SetGameObjectRotationQ_Rotation_16, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_16, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_16 );
    }

/// <summary>
/// Captures the Slave's current world rotation as the interpolation start value, so the turn always
/// begins from wherever the Slave is now.
/// </summary>
void Relay_In_1()
    {
        
        
        property_Slave_Detox_ScriptEditor_Parameter_Slave_17 = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
        
        
        if( ( property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous != property_Slave_Detox_ScriptEditor_Parameter_Slave_17 ) || m_RegisteredForEvents == false)
        {
            property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous = property_Slave_Detox_ScriptEditor_Parameter_Slave_17;
            
        }
        
        // A null Slave, from a missing helper, is passed straight to the node.
        logic_uScriptAct_GetPositionAndRotation_Target_1 = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.In( logic_uScriptAct_GetPositionAndRotation_Target_1, logic_uScriptAct_GetPositionAndRotation_GetLocal_1, out logic_uScriptAct_GetPositionAndRotation_Position_1, out logic_uScriptAct_GetPositionAndRotation_Rotation_1, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_1, out logic_uScriptAct_GetPositionAndRotation_Forward_1, out logic_uScriptAct_GetPositionAndRotation_Up_1, out logic_uScriptAct_GetPositionAndRotation_Right_1 );
        // Only the rotation output is kept; position, Euler angles and the direction vectors are
        // discarded.
        local_2_UnityEngine_Quaternion = logic_uScriptAct_GetPositionAndRotation_Rotation_1;
        logic_uScriptAct_GetPositionAndRotation_Out_1 = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.Out;
        if ( logic_uScriptAct_GetPositionAndRotation_Out_1 )
        {
            Relay_In_9();
        }
    }

/// <summary>
/// Splits the picked vector into three floats for the Euler node.
/// </summary>
void Relay_In_9()
    {
        logic_uScriptAct_GetComponentsVector3_InputVector3_9 = local_14_UnityEngine_Vector3;
        logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9.In( logic_uScriptAct_GetComponentsVector3_InputVector3_9, out logic_uScriptAct_GetComponentsVector3_X_9, out logic_uScriptAct_GetComponentsVector3_Y_9, out logic_uScriptAct_GetComponentsVector3_Z_9 );
        // For example, a picked vector (10, 90, 0) gives local_6 = 10, local_4 = 90 and local_7 =
        // 0.
        local_6_System_Single = logic_uScriptAct_GetComponentsVector3_X_9;
        local_4_System_Single = logic_uScriptAct_GetComponentsVector3_Y_9;
        local_7_System_Single = logic_uScriptAct_GetComponentsVector3_Z_9;
        logic_uScriptAct_GetComponentsVector3_Out_9 = logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9.Out;
        if ( logic_uScriptAct_GetComponentsVector3_Out_9 )
        {
            Relay_In_8();
        }
    }

/// <summary>
/// Converts the three stored components back into a quaternion, which becomes the interpolation end
/// value, and then starts the interpolation.
/// </summary>
void Relay_In_8()
    {
        logic_uScriptAct_QuaternionEuler_x_8 = local_6_System_Single;
        logic_uScriptAct_QuaternionEuler_y_8 = local_4_System_Single;
        logic_uScriptAct_QuaternionEuler_z_8 = local_7_System_Single;
        logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8.In( logic_uScriptAct_QuaternionEuler_x_8, logic_uScriptAct_QuaternionEuler_y_8, logic_uScriptAct_QuaternionEuler_z_8, out logic_uScriptAct_QuaternionEuler_result_8 );
        // Continuing the example, Euler (10, 90, 0) becomes local_5, and Relay_Begin_0 then turns
        // from local_2 toward it.
        local_5_UnityEngine_Quaternion = logic_uScriptAct_QuaternionEuler_result_8;
        logic_uScriptAct_QuaternionEuler_Out_8 = logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8.Out;
        if ( logic_uScriptAct_QuaternionEuler_Out_8 )
        {
            Relay_Begin_0();
        }
    }

/// <summary>
/// Reports the state as finished on owner_Connection_18, the same parent object that raised the
/// state start.
/// </summary>
void Relay_In_11()
    {
        logic_uScriptAct_EntityStateFinished_gameObject_11 = owner_Connection_18;
        logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_11.In( logic_uScriptAct_EntityStateFinished_gameObject_11 );
    }

/// <summary>
/// Every state start enters the chain through the indexed lookup; the First, Last and Random
/// variants are not reached from this event.
/// </summary>
void Relay_OnStateStart_10()
    {
        Relay_AtIndex_12();
    }

}

/// <summary>
/// Component that carries the graph on a GameObject; each Unity callback is forwarded unchanged to
/// the single ExposedVariables instance.
/// </summary>
[AddComponentMenu("uScript/Graphs/SetRotationState0")]
public class SetRotationState0_Component : uScriptCode
{

    /// <summary>
    /// Class Containing all the Exposed variables.
    /// </summary>
    public SetRotationState0 ExposedVariables = new SetRotationState0();
    
    /// <summary>
    /// Wires the graph to this GameObject and then checks the uScript runtime version, stopping
    /// play on a mismatch.
    /// </summary>
    void Awake()
    {
        // Turns off Unity's GUI layout pass for this component.
        useGUILayout = false;
        ExposedVariables.Awake();
        // This call supplies the owner object that the OnEnable and Start calls which follow
        // depend on.
        ExposedVariables.SetParent(gameObject);
        // Compares the master component's runtime version with a fixed string; any difference is
        // treated as incompatible.
        if (uScript_MasterComponent.Version != "1.CMR")
        {
            uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
            // Drops the graph and pauses the editor, so the graph does not run against an
            // incompatible runtime.
            ExposedVariables = null;
            UnityEngine.Debug.Break();
        }
    }
    
    /// <summary>
    /// Forwarded after OnEnable in Unity's order, so by then registration has normally happened.
    /// </summary>
    void Start()
    {
        ExposedVariables.Start();
    }

    void OnEnable()
    {
        ExposedVariables.OnEnable();
    }

    void OnDisable()
    {
        ExposedVariables.OnDisable();
    }

    /// <summary>
    /// Forwards the frame tick that drives the interpolation while it is active.
    /// </summary>
    void Update()
    {
        ExposedVariables.Update();
    }

    void OnDestroy()
    {
        ExposedVariables.OnDestroy();
    }
}
