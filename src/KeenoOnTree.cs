/*
 * Moves and turns the parent object to match another object's position and rotation, then passes
 * an action name to Action1TrueState, with a half-second delay before the pose is read.
 * KeenoOnTree holds one instance of each uScript action node plus the fields wired to its inputs
 * and outputs, and the Relay_ methods pass control from node to node, each checking that node's
 * Out or AfterDelay flag before calling the next. Once the graph-events node raises uScriptEnable,
 * the chain runs in this order: turn off the component named NavMeshAgent, start the delay, read
 * the target's world pose, move the parent there, set its rotation, then call Action1TrueState.
 * The delay is finished by Update polling it each frame, and every owner_Connection field is
 * filled from the GameObject passed to SetParent.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
public class KeenoOnTree : uScriptLogic
{
    /// <summary>
    /// Set only by SetParent; it is the source for every owner_Connection field, both in SetParent
    /// and again in SyncUnityHooks.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// True from OnEnable or Start until OnDisable; while it is false, SyncUnityHooks rebinds every
    /// owner connection and Relay_In_1 always stores the current target as previous.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    /// <summary>
    /// Object that Relay_In_0 moves and Relay_In_3 rotates.
    /// </summary>
    GameObject owner_Connection_6;
    /// <summary>
    /// Object whose component is switched by the ToggleComponent relays.
    /// </summary>
    GameObject owner_Connection_7;
    bool logic_uScriptAct_MoveToLocation_asOffset_0 = (bool)false;
    /// <summary>
    /// Destination for the move: Relay_In_1 writes it from the target's position and Relay_In_0
    /// reads it, so it stays at the origin until a target has been read.
    /// </summary>
    Vector3 local_2_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Passed as totalTime to both the In and Cancel calls of the move node.
    /// </summary>
    float logic_uScriptAct_MoveToLocation_totalTime_0 = (float)0.1;
    uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0 = new uScriptAct_MoveToLocation( );
    /// <summary>
    /// Starts empty; the move relays grow it to one slot on first use and then keep overwriting
    /// slot 0.
    /// </summary>
    GameObject[] logic_uScriptAct_MoveToLocation_targetArray_0 = new GameObject[] {};
    Vector3 logic_uScriptAct_MoveToLocation_location_0 = new Vector3( );
    bool logic_uScriptAct_MoveToLocation_Out_0 = true;
    bool logic_uScriptAct_MoveToLocation_Cancelled_0 = true;
    /// <summary>
    /// Object whose TargetFlyHelper_Component supplies the target that is followed.
    /// </summary>
    GameObject owner_Connection_13;
    GameObject logic_uScriptAct_GetPositionAndRotation_Target_1 = default(GameObject);
    bool logic_uScriptAct_GetPositionAndRotation_GetLocal_1 = (bool)false;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_1;
    /// <summary>
    /// Rotation copied from the target in Relay_In_1 and applied to owner_Connection_6 in
    /// Relay_In_3.
    /// </summary>
    UnityEngine.Quaternion local_4_UnityEngine_Quaternion = new Quaternion(0f, 0f, 0f, 0f);
    UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_1;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_1;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_1;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_1;
    UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_1;
    bool logic_uScriptAct_GetPositionAndRotation_Out_1 = true;
    uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1 = new uScriptAct_GetPositionAndRotation( );
    UnityEngine.Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3 = UnityEngine.Space.Self;
    bool logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3 = (bool)false;
    GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_3 = new GameObject[] {};
    Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = new Quaternion( );
    bool logic_uScriptAct_SetGameObjectRotationQ_Out_3 = true;
    uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3 = new uScriptAct_SetGameObjectRotationQ( );
    uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_5 = new uScript_GraphEvents( );
    /// <summary>
    /// Duration passed to both Delay.In and Delay.Stop.
    /// </summary>
    float logic_uScriptAct_Delay_Duration_8 = (float)0.5;
    bool logic_uScriptAct_Delay_SingleFrame_8 = (bool)true;
    bool logic_uScriptAct_Delay_Immediate_8 = (bool)true;
    bool logic_uScriptAct_Delay_AfterDelay_8 = (bool)true;
    bool logic_uScriptAct_Delay_Stopped_8 = (bool)true;
    /// <summary>
    /// False until Relay_In_8 or Relay_Stop_8 runs; while true, Update calls Relay_DrivenDelay_8
    /// each frame, which replaces it with the node's DrivenDelay() result, so polling ends once
    /// that returns false.
    /// </summary>
    bool logic_uScriptAct_Delay_DrivenDelay_8 = (bool)false;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_8 = new uScriptAct_Delay( );
    GameObject property_Target_Detox_ScriptEditor_Parameter_Target_12 = default(GameObject);
    /// <summary>
    /// Holds the last target seen by Relay_In_1.
    /// </summary>
    GameObject property_Target_Detox_ScriptEditor_Parameter_Target_12_previous = null;
    
    /// <summary>
    /// Returns the Target of the TargetFlyHelper_Component on owner_Connection_13, or null when the
    /// connection is null or has no such component; Unity's null comparison also treats a destroyed
    /// GameObject as null.
    /// </summary>
    GameObject property_Target_Detox_ScriptEditor_Parameter_Target_12_Get_Refresh( )
    {
        TargetFlyHelper_Component  retComponent = null;
        if (null != this.owner_Connection_13)
        {
            retComponent = this.owner_Connection_13.GetComponent<TargetFlyHelper_Component>();
        }
        if (null != retComponent)
        {
            return retComponent.Target;
        }
        return null;
    }
    
    /// <summary>
    /// Writes the cached target field back into the same component, doing nothing when the
    /// connection or the component is absent.
    /// </summary>
    void property_Target_Detox_ScriptEditor_Parameter_Target_12_Set_Refresh( )
    {
        TargetFlyHelper_Component  refComponent = null;
        if (null != this.owner_Connection_13)
        {
            refComponent = this.owner_Connection_13.GetComponent<TargetFlyHelper_Component>();
        }
        if (null != refComponent)
        {
            refComponent.Target = this.property_Target_Detox_ScriptEditor_Parameter_Target_12;
        }
    }
    
    bool logic_uScriptAct_ToggleComponent_Out_9 = true;
    uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9 = new uScriptAct_ToggleComponent( );
    GameObject[] logic_uScriptAct_ToggleComponent_Target_9 = new GameObject[] {};
    /// <summary>
    /// The single component name handed to every TurnOn, TurnOff and Toggle call.
    /// </summary>
    System.String[] logic_uScriptAct_ToggleComponent_ComponentName_9 = new System.String[] {"NavMeshAgent"};
    GameObject owner_Connection_11;
    bool logic_Action1TrueState_Out_10 = true;
    Action1TrueState logic_Action1TrueState_Action1TrueState_10 = new Action1TrueState( );
    /// <summary>
    /// Action name passed with the target array to Action1TrueState.In.
    /// </summary>
    System.String logic_Action1TrueState_ActionName_10 = "Action2";
    GameObject[] logic_Action1TrueState_Target_10 = new GameObject[] {};
    /// <summary>
    /// Rebinds each owner connection to parentGameObject when it is null or destroyed, or when the
    /// flag is false; in Start the flag is normally already true from OnEnable, because Unity runs
    /// OnEnable first, so there only null connections are rebound.
    /// </summary>
    private void SyncUnityHooks()
    {
        SyncEventListeners();
        if ((null == owner_Connection_6) || (!m_RegisteredForEvents))
        {
            owner_Connection_6 = this.parentGameObject;
        }
        if ((null == owner_Connection_7) || (!m_RegisteredForEvents))
        {
            owner_Connection_7 = this.parentGameObject;
        }
        if ((null == owner_Connection_13) || (!m_RegisteredForEvents))
        {
            owner_Connection_13 = this.parentGameObject;
        }
        if ((null == owner_Connection_11) || (!m_RegisteredForEvents))
        {
            owner_Connection_11 = this.parentGameObject;
        }
    }
    
    private void RegisterForUnityHooks()
    {
        SyncEventListeners();
    }
    
    /// <summary>
    /// Has no body, so the calls from Update, SyncUnityHooks and RegisterForUnityHooks do nothing
    /// here.
    /// </summary>
    void SyncEventListeners()
    {
    }
    
    void UnregisterEventListeners()
    {
    }
    
    /// <summary>
    /// Must run before any relay fires, because the relays use the owner connections as targets: it
    /// passes g to every node and points all four connections at it.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.SetParent(g);
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.SetParent(g);
        logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.SetParent(g);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_8.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.SetParent(g);
        logic_Action1TrueState_Action1TrueState_10.SetParent(g);
        owner_Connection_6 = parentGameObject;
        owner_Connection_7 = parentGameObject;
        owner_Connection_13 = parentGameObject;
        owner_Connection_11 = parentGameObject;
    }
    
    /// <summary>
    /// Subscribes the relay handlers to the node events, and OnDestroy removes the same handlers;
    /// Action1TrueState also has its Awake, Start, OnEnable, OnDisable, Update and OnDestroy
    /// forwarded from the matching methods here.
    /// </summary>
    public void Awake()
    {
        logic_Action1TrueState_Action1TrueState_10.Awake();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished += new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
        logic_Action1TrueState_Action1TrueState_10.Out += new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
    }
    
    /// <summary>
    /// Syncs the connections first, then marks the graph registered, then starts Action1TrueState.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
        logic_Action1TrueState_Action1TrueState_10.Start();
    }
    
    /// <summary>
    /// Sets the flag before forwarding OnEnable to the graph-events node, so if that node raises
    /// uScriptEnable right away the chain already sees the graph as registered.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_5.OnEnable();
        logic_Action1TrueState_Action1TrueState_10.OnEnable();
    }
    
    /// <summary>
    /// Forwards the disable to both nodes before clearing the flag, which makes the next
    /// SyncUnityHooks rebind every connection.
    /// </summary>
    public void OnDisable()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDisable();
        logic_Action1TrueState_Action1TrueState_10.OnDisable();
        this.UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    
    /// <summary>
    /// Advances the move node and Action1TrueState every frame, and polls the delay only while the
    /// driven flag is set.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Update();
        logic_Action1TrueState_Action1TrueState_10.Update();
        if (logic_uScriptAct_Delay_DrivenDelay_8)
        {
            this.Relay_DrivenDelay_8();
        }
    }
    
    public void OnDestroy()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDestroy();
        logic_Action1TrueState_Action1TrueState_10.OnDestroy();
        // Removing a new delegate built from the same method and instance works because C#
        // delegates compare equal by target and method.
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished -= new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
        logic_Action1TrueState_Action1TrueState_10.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
    }
    
    void uScriptAct_MoveToLocation_Finished_0(System.Object o, System.EventArgs e)
    {
        Relay_Finished_0();
    }
    
    void uScript_GraphEvents_uScriptEnable_5(System.Object o, System.EventArgs e)
    {
        Relay_uScriptEnable_5();
    }
    
    void uScript_GraphEvents_uScriptDisable_5(System.Object o, System.EventArgs e)
    {
        Relay_uScriptDisable_5();
    }
    
    void uScript_GraphEvents_uScriptDestroy_5(System.Object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_5();
    }
    
    void uScriptAct_ToggleComponent_OnOut_9(System.Object o, System.EventArgs e)
    {
        Relay_OnOut_9();
    }
    
    void uScriptAct_ToggleComponent_OffOut_9(System.Object o, System.EventArgs e)
    {
        Relay_OffOut_9();
    }
    
    void uScriptAct_ToggleComponent_ToggleOut_9(System.Object o, System.EventArgs e)
    {
        Relay_ToggleOut_9();
    }
    
    void Action1TrueState_Out_10(System.Object o, Action1TrueState.LogicEventArgs e)
    {
        Relay_Out_10();
    }
    
    /// <summary>
    /// Has no body, so the move node's Finished event leads nowhere.
    /// </summary>
    void Relay_Finished_0()
    {
    }
    
    /// <summary>
    /// Moves owner_Connection_6 to local_2_UnityEngine_Vector3 as an absolute position, not an
    /// offset, and goes on to the rotation step.
    /// </summary>
    void Relay_In_0()
    {
        int index = 0;
        // Example: on the first call the array has length 0, is resized to 1 and slot 0 gets
        // owner_Connection_6; later calls find length 1, skip the resize and overwrite the same
        // slot.
        if (logic_uScriptAct_MoveToLocation_targetArray_0.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_0, 0 + 1);
        }
        logic_uScriptAct_MoveToLocation_targetArray_0[index++] = owner_Connection_6;
        logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.In(logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
        // The rotation step runs only when the node reports Out after this call.
        if (true == logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out)
        {
            Relay_In_3();
        }
    }
    
    /// <summary>
    /// Same inputs as Relay_In_0 but calls Cancel, and still continues to Relay_In_3 when the node
    /// reports Out.
    /// </summary>
    void Relay_Cancel_0()
    {
        int index = 0;
        if (logic_uScriptAct_MoveToLocation_targetArray_0.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_0, 0 + 1);
        }
        logic_uScriptAct_MoveToLocation_targetArray_0[index++] = owner_Connection_6;
        logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Cancel(logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
        if (true == logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out)
        {
            Relay_In_3();
        }
    }
    
    /// <summary>
    /// Reads the current target, gets its pose in world space because GetLocal is false, keeps the
    /// position and rotation, then starts the move.
    /// </summary>
    void Relay_In_1()
    {
        property_Target_Detox_ScriptEditor_Parameter_Target_12 = property_Target_Detox_ScriptEditor_Parameter_Target_12_Get_Refresh( );
        // The previous value is updated when the target changed or while the graph is not
        // registered.
        if ((this.property_Target_Detox_ScriptEditor_Parameter_Target_12_previous != this.property_Target_Detox_ScriptEditor_Parameter_Target_12) || (!m_RegisteredForEvents))
        {
            this.property_Target_Detox_ScriptEditor_Parameter_Target_12_previous = this.property_Target_Detox_ScriptEditor_Parameter_Target_12;
        }
        // The component is queried a second time here, not reused from the field set above.
        logic_uScriptAct_GetPositionAndRotation_Target_1 = this.property_Target_Detox_ScriptEditor_Parameter_Target_12_Get_Refresh();
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.In(logic_uScriptAct_GetPositionAndRotation_Target_1, logic_uScriptAct_GetPositionAndRotation_GetLocal_1, out logic_uScriptAct_GetPositionAndRotation_Position_1, out logic_uScriptAct_GetPositionAndRotation_Rotation_1, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_1, out logic_uScriptAct_GetPositionAndRotation_Forward_1, out logic_uScriptAct_GetPositionAndRotation_Up_1, out logic_uScriptAct_GetPositionAndRotation_Right_1);
        // These two copies are the only link between the pose read here and the later move and
        // rotation steps.
        this.local_2_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_1;
        this.local_4_UnityEngine_Quaternion = logic_uScriptAct_GetPositionAndRotation_Rotation_1;
        // If the pose node does not report Out, the move and every later step are skipped.
        if (true == logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.Out)
        {
            Relay_In_0();
        }
    }
    
    /// <summary>
    /// Sets owner_Connection_6's rotation to local_4_UnityEngine_Quaternion in Space.Self,
    /// replacing it rather than adding an offset, then hands over to Action1TrueState.
    /// </summary>
    void Relay_In_3()
    {
        int index = 0;
        if (logic_uScriptAct_SetGameObjectRotationQ_Target_3.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_uScriptAct_SetGameObjectRotationQ_Target_3, 0 + 1);
        }
        logic_uScriptAct_SetGameObjectRotationQ_Target_3[index++] = owner_Connection_6;
        logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = local_4_UnityEngine_Quaternion;
        logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.In(logic_uScriptAct_SetGameObjectRotationQ_Target_3, logic_uScriptAct_SetGameObjectRotationQ_Rotation_3, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3);
        if (true == logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.Out)
        {
            Relay_In_10();
        }
    }
    
    /// <summary>
    /// Entry point of the chain: the enable event first turns the component off.
    /// </summary>
    void Relay_uScriptEnable_5()
    {
        Relay_TurnOff_9();
    }
    
    void Relay_uScriptDisable_5()
    {
    }
    
    void Relay_uScriptDestroy_5()
    {
    }
    
    /// <summary>
    /// Starts the 0.5 delay and sets the driven flag so that Update keeps polling it; the pose is
    /// read at once only if the node already reports AfterDelay.
    /// </summary>
    void Relay_In_8()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_8.In(logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
        logic_uScriptAct_Delay_DrivenDelay_8 = true;
        if (true == logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay)
        {
            Relay_In_1();
        }
    }
    
    /// <summary>
    /// Stops the delay with the same inputs, still sets the driven flag, and continues to
    /// Relay_In_1 if AfterDelay is reported.
    /// </summary>
    void Relay_Stop_8()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_8.Stop(logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
        logic_uScriptAct_Delay_DrivenDelay_8 = true;
        if (true == logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay)
        {
            Relay_In_1();
        }
    }
    
    /// <summary>
    /// Called from Update; the pose is read only on a frame where the node both keeps driving and
    /// reports AfterDelay.
    /// </summary>
    void Relay_DrivenDelay_8()
    {
        logic_uScriptAct_Delay_DrivenDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.DrivenDelay();
        if (logic_uScriptAct_Delay_DrivenDelay_8 && logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay)
        {
            Relay_In_1();
        }
    }
    
    void Relay_OnOut_9()
    {
    }
    
    void Relay_OffOut_9()
    {
    }
    
    void Relay_ToggleOut_9()
    {
    }
    
    /// <summary>
    /// Turns the named component on for owner_Connection_7, using the same one-slot array reuse as
    /// the move relays, and starts the delay on Out.
    /// </summary>
    void Relay_TurnOn_9()
    {
        int index = 0;
        if (logic_uScriptAct_ToggleComponent_Target_9.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_9, 0 + 1);
        }
        logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOn(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out)
        {
            Relay_In_8();
        }
    }
    
    /// <summary>
    /// Turns the named component off for owner_Connection_7 and starts the delay on Out; this is
    /// the variant the enable event uses.
    /// </summary>
    void Relay_TurnOff_9()
    {
        int index = 0;
        if (logic_uScriptAct_ToggleComponent_Target_9.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_9, 0 + 1);
        }
        logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOff(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out)
        {
            Relay_In_8();
        }
    }
    
    /// <summary>
    /// Toggles the named component on owner_Connection_7 and starts the delay on Out.
    /// </summary>
    void Relay_Toggle_9()
    {
        int index = 0;
        if (logic_uScriptAct_ToggleComponent_Target_9.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_uScriptAct_ToggleComponent_Target_9, 0 + 1);
        }
        logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Toggle(logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
        if (true == logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out)
        {
            Relay_In_8();
        }
    }
    
    /// <summary>
    /// Has no body, so Action1TrueState's Out event ends the graph here.
    /// </summary>
    void Relay_Out_10()
    {
    }
    
    /// <summary>
    /// Last step: passes the action name and owner_Connection_11 to Action1TrueState and continues
    /// no further.
    /// </summary>
    void Relay_In_10()
    {
        int index = 0;
        if (logic_Action1TrueState_Target_10.Length <= 0)
        {
            System.Array.Resize<GameObject>(ref logic_Action1TrueState_Target_10, 0 + 1);
        }
        logic_Action1TrueState_Target_10[index++] = owner_Connection_11;
        logic_Action1TrueState_Action1TrueState_10.In(logic_Action1TrueState_ActionName_10, logic_Action1TrueState_Target_10);
    }
}
