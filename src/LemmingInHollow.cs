/// <summary>
/// Runs a fixed chain of graph nodes for the GameObject given to SetParent, driven by lifecycle
/// calls forwarded from its host component. When the graph-events node raises uScriptEnable, a
/// RendererDisable node runs with group 2. Its Out event turns off the NavMeshAgent component, and
/// a single-frame delay follows, which Update polls. Once the delay is over, the position and
/// rotation of the LookAt object held by a LemmingHollowHelper_Component are read. The owner is
/// moved there over 0.1 seconds and given that rotation, then an Action1TrueState node fires with
/// "Action3", each step running only when the previous node reports Out. Every owner connection is
/// the parent GameObject, and node outputs pass between steps through shared fields.
/// </summary>
[System.Serializable]
[NodePath("Graphs")]
[FriendlyNameAttribute("Untitled", "")]
public class LemmingInHollow : uScriptLogic {
    /// <summary>
    /// Set by SetParent; the only source the three owner connections are copied from.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// True from OnEnable or Start until OnDisable; while false, SyncUnityHooks refills every owner
    /// connection unconditionally.
    /// </summary>
    private bool m_RegisteredForEvents;
    /// <summary>
    /// Target of the move and rotate steps, and the object whose LemmingHollowHelper_Component
    /// supplies LookAt; connection 7 is the NavMeshAgent toggle target and connection 29 the
    /// Action1TrueState target.
    /// </summary>
    private UnityEngine.GameObject owner_Connection_1;
    private UnityEngine.GameObject owner_Connection_7;
    private UnityEngine.GameObject owner_Connection_29;
    private bool logic_uScriptAct_MoveToLocation_asOffset_3;
    private UnityEngine.GameObject logic_uScriptAct_GetPositionAndRotation_Target_4;
    private bool logic_uScriptAct_GetPositionAndRotation_GetLocal_4;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_4;
    private UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_4;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_4;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_4;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_4;
    private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_4;
    /// <summary>
    /// Left at its default of 0 and passed together with SingleFrame set to true.
    /// </summary>
    private float logic_uScriptAct_Delay_Duration_9;
    /// <summary>
    /// Set to true when the delay starts so Update polls it; Relay_DrivenDelay_9 overwrites it with
    /// the node's DrivenDelay result, which ends the polling once that returns false.
    /// </summary>
    private bool logic_uScriptAct_Delay_DrivenDelay_9;
    private UnityEngine.Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_12;
    private bool logic_uScriptAct_SetGameObjectRotationQ_AsOffset_12;
    /// <summary>
    /// Cached LookAt object, refreshed from the helper component by Relay_In_4 each time the chain
    /// reaches it.
    /// </summary>
    private UnityEngine.GameObject property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10;
    private UnityEngine.GameObject property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_previous;
    /// <summary>
    /// Position and rotation written by Relay_In_4 and read later in the same chain by Relay_In_3
    /// and Relay_In_12, so these zero initial values are only read if those relays run before
    /// Relay_In_4.
    /// </summary>
    private UnityEngine.Vector3 local_5_UnityEngine_Vector3 = new UnityEngine.Vector3(0f, 0f, 0f);
    private UnityEngine.Quaternion local_6_UnityEngine_Quaternion = new UnityEngine.Quaternion(0f, 0f, 0f, 0f);
    private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents();
    private Action1TrueState logic_Action1TrueState_Action1TrueState_2 = new Action1TrueState();
    private string logic_Action1TrueState_ActionName_2 = "Action3";
    /// <summary>
    /// Target arrays like this one start empty; the relay that uses them grows them to one element
    /// on first use.
    /// </summary>
    private UnityEngine.GameObject[] logic_Action1TrueState_Target_2 = new UnityEngine.GameObject[]{};
    private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3 = new uScriptAct_MoveToLocation();
    private UnityEngine.GameObject[] logic_uScriptAct_MoveToLocation_targetArray_3 = new UnityEngine.GameObject[] {};
    private UnityEngine.Vector3 logic_uScriptAct_MoveToLocation_location_3 = new UnityEngine.Vector3( (float)(0), (float)(0), (float)(0) );
    private float logic_uScriptAct_MoveToLocation_totalTime_3 = (float)(0.1);
    private bool logic_uScriptAct_MoveToLocation_Out_3 = true;
    private bool logic_uScriptAct_MoveToLocation_Cancelled_3 = true;
    private uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_4 = new uScriptAct_GetPositionAndRotation( );
    private bool logic_uScriptAct_GetPositionAndRotation_Out_4 = true;
    private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent();
    private UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = new UnityEngine.GameObject[] {};
    /// <summary>
    /// Component name list handed to every ToggleComponent call, so TurnOn, TurnOff and Toggle all
    /// act on NavMeshAgent.
    /// </summary>
    private string[] logic_uScriptAct_ToggleComponent_ComponentName_8 = new string[] {"NavMeshAgent"};
    private bool logic_uScriptAct_ToggleComponent_Out_8 = true;
    private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_9 = new uScriptAct_Delay();
    private bool logic_uScriptAct_Delay_SingleFrame_9 = (bool)(true);
    private bool logic_uScriptAct_Delay_Immediate_9 = true;
    private bool logic_uScriptAct_Delay_AfterDelay_9 = true;
    private bool logic_uScriptAct_Delay_Stopped_9 = true;
    private RendererDisable logic_RendererDisable_RendererDisable_11 = new RendererDisable();
    /// <summary>
    /// Passed unchanged to RendererDisable.In.
    /// </summary>
    private int logic_RendererDisable_UseGroup_11 = (int)(2);
    private uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_12 = new uScriptAct_SetGameObjectRotationQ( );
    private UnityEngine.GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_12 = new UnityEngine.GameObject[] {};
    private UnityEngine.Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_12 = new UnityEngine.Quaternion( (float)(0), (float)(0), (float)(0), (float)(0) );
    private bool logic_uScriptAct_SetGameObjectRotationQ_Out_12 = true;
    
    /// <summary>
    /// Looks up the helper component on owner_Connection_1 at each call and returns null when the
    /// connection or the component is missing, so GetPositionAndRotation can receive a null target.
    /// </summary>
    private UnityEngine.GameObject property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_Get_Refresh() {
        LemmingHollowHelper_Component element = null;
        if ((null != owner_Connection_1)) {
            element = owner_Connection_1.GetComponent<LemmingHollowHelper_Component>();
        }
        if ((null != element)) {
            return element.LookAt;
        }
        return null;
    }
    
    /// <summary>
    /// Writes the cached LookAt back to the helper component on owner_Connection_1, doing nothing
    /// when the connection or the component is missing.
    /// </summary>
    private void property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_Set_Refresh() {
        LemmingHollowHelper_Component element = null;
        if ((null != owner_Connection_1)) {
            element = owner_Connection_1.GetComponent<LemmingHollowHelper_Component>();
        }
        if ((null != element)) {
            element.LookAt = property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10;
        }
    }
    public LemmingInHollow() {
    }
    /// <summary>
    /// Refills an owner connection from parentGameObject when it is null or registration has not
    /// happened yet. If OnEnable has already set m_RegisteredForEvents, the call from Start refills
    /// only null connections.
    /// </summary>
    private void SyncUnityHooks() {

        SyncEventListeners();

        if ((null == owner_Connection_1) || (false == m_RegisteredForEvents)) {
            owner_Connection_1 = parentGameObject;
        }

        if ((null == owner_Connection_7) || (false == m_RegisteredForEvents)) {
            owner_Connection_7 = parentGameObject;
        }

        if ((null == owner_Connection_29) || (false == m_RegisteredForEvents)) {
            owner_Connection_29 = parentGameObject;
        }
    }

    private void RegisterForUnityHooks() {
        SyncEventListeners();
    }
    /// <summary>
    /// Empty, yet called from Update every frame as well as from RegisterForUnityHooks and
    /// SyncUnityHooks.
    /// </summary>
    private void SyncEventListeners() {
    }
    private void UnregisterEventListeners() {
    }
    /// <summary>
    /// Hands the parent to every node, then points all three owner connections at it, replacing
    /// whatever SyncUnityHooks kept.
    /// </summary>
    public override void SetParent(UnityEngine.GameObject g) {
        parentGameObject = g;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
        logic_Action1TrueState_Action1TrueState_2.SetParent(g);
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.SetParent(g);
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_4.SetParent(g);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_9.SetParent(g);
        logic_RendererDisable_RendererDisable_11.SetParent(g);
        logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_12.SetParent(g);
        owner_Connection_1 = parentGameObject;
        owner_Connection_7 = parentGameObject;
        owner_Connection_29 = parentGameObject;

    }
    /// <summary>
    /// Subscribes the handlers that link node outputs to the next relays; OnDestroy removes exactly
    /// this set, so any subscription added here needs a matching removal there.
    /// </summary>
    public void Awake() {
        
        logic_Action1TrueState_Action1TrueState_2.Awake();
        logic_RendererDisable_RendererDisable_11.Awake();
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += uScript_GraphEvents_uScriptEnable_0;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += uScript_GraphEvents_uScriptDisable_0;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += uScript_GraphEvents_uScriptDestroy_0;
        logic_Action1TrueState_Action1TrueState_2.Out += Action1TrueState_Out_2;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.Finished += uScriptAct_MoveToLocation_Finished_3;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += uScriptAct_ToggleComponent_OnOut_8;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += uScriptAct_ToggleComponent_OffOut_8;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += uScriptAct_ToggleComponent_ToggleOut_8;
        logic_RendererDisable_RendererDisable_11.Out += RendererDisable_Out_11;
    }
    /// <summary>
    /// Only Action1TrueState and RendererDisable receive Start, matching the nodes given Awake.
    /// </summary>
    public void Start() {
        
        SyncUnityHooks();
        m_RegisteredForEvents = true;
        logic_Action1TrueState_Action1TrueState_2.Start();
        logic_RendererDisable_RendererDisable_11.Start();
    }
    /// <summary>
    /// The chain begins from the uScriptEnable event of the graph-events node, whose handler was
    /// attached in Awake.
    /// </summary>
    public void OnEnable() {
        
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
        logic_Action1TrueState_Action1TrueState_2.OnEnable();
        logic_RendererDisable_RendererDisable_11.OnEnable();
    }
    /// <summary>
    /// Nodes are disabled before the flag is cleared, so a later Start or OnEnable refreshes the
    /// owner connections again.
    /// </summary>
    public void OnDisable() {
        
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
        logic_Action1TrueState_Action1TrueState_2.OnDisable();
        logic_RendererDisable_RendererDisable_11.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    /// <summary>
    /// MoveToLocation gets Update here too, although it is never sent Awake or Start; the delay
    /// check runs last, so Relay_In_4 and the move it starts happen in the same frame.
    /// </summary>
    public void Update() {
        
        SyncEventListeners();
        logic_Action1TrueState_Action1TrueState_2.Update();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.Update();
        logic_RendererDisable_RendererDisable_11.Update();
        if (logic_uScriptAct_Delay_DrivenDelay_9 == true) {
            Relay_DrivenDelay_9();
        }
    }
    /// <summary>
    /// Removes every subscription made in Awake after the nodes themselves are destroyed.
    /// </summary>
    public void OnDestroy() {
        
        logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
        logic_Action1TrueState_Action1TrueState_2.OnDestroy();
        logic_RendererDisable_RendererDisable_11.OnDestroy();
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= uScript_GraphEvents_uScriptEnable_0;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= uScript_GraphEvents_uScriptDisable_0;
        logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= uScript_GraphEvents_uScriptDestroy_0;
        logic_Action1TrueState_Action1TrueState_2.Out -= Action1TrueState_Out_2;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.Finished -= uScriptAct_MoveToLocation_Finished_3;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= uScriptAct_ToggleComponent_OnOut_8;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= uScriptAct_ToggleComponent_OffOut_8;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= uScriptAct_ToggleComponent_ToggleOut_8;
        logic_RendererDisable_RendererDisable_11.Out -= RendererDisable_Out_11;
    }
    /// <summary>
    /// Entry point of the whole chain: enabling the graph starts the RendererDisable step.
    /// </summary>
    private void Relay_uScriptEnable_0() {
        Relay_In_11();
    }
    void uScript_GraphEvents_uScriptEnable_0(object o, System.EventArgs e) {
        Relay_uScriptEnable_0();
    }
    private void Relay_uScriptDisable_0() {
    }
    void uScript_GraphEvents_uScriptDisable_0(object o, System.EventArgs e) {
        Relay_uScriptDisable_0();
    }
    private void Relay_uScriptDestroy_0() {
    }
    void uScript_GraphEvents_uScriptDestroy_0(object o, System.EventArgs e) {
        Relay_uScriptDestroy_0();
    }
    private void Relay_Out_2() {
    }
    void Action1TrueState_Out_2(object o, Action1TrueState.LogicEventArgs e) {
        Relay_Out_2();
    }
    /// <summary>
    /// Fires the final step. On the first call the empty target array grows to length 1; later
    /// calls find Length 1 and only overwrite slot 0, so the node always gets exactly
    /// owner_Connection_29.
    /// </summary>
    private void Relay_In_2() {
        int index = 0;
        if ((logic_Action1TrueState_Target_2.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1TrueState_Target_2, (index + 1));
        }
        logic_Action1TrueState_Target_2[index++] = owner_Connection_29;
        logic_Action1TrueState_Action1TrueState_2.In(logic_Action1TrueState_ActionName_2, logic_Action1TrueState_Target_2);
    }
    private void Relay_Finished_3() {
    }
    void uScriptAct_MoveToLocation_Finished_3(object o, System.EventArgs e) {
        Relay_Finished_3();
    }
    /// <summary>
    /// Moves owner_Connection_1 to the position Relay_In_4 stored, with asOffset left false, over
    /// 0.1 seconds. The rotation step runs only if Out is already true right after In, because the
    /// Finished event leads to an empty relay.
    /// </summary>
    private void Relay_In_3() {
        /* logicNode:MoveToLocation( TargetArray = Connection 1 ) */
        int index = 0;
        if ((logic_uScriptAct_MoveToLocation_targetArray_3.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_3, (index + 1));
        }
        logic_uScriptAct_MoveToLocation_targetArray_3[index++] = owner_Connection_1;
        logic_uScriptAct_MoveToLocation_location_3 = local_5_UnityEngine_Vector3;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.In(logic_uScriptAct_MoveToLocation_targetArray_3, logic_uScriptAct_MoveToLocation_location_3, logic_uScriptAct_MoveToLocation_asOffset_3, logic_uScriptAct_MoveToLocation_totalTime_3);
        if (logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.Out == true) {
            Relay_In_12();
        }
    }
    /// <summary>
    /// Same inputs as Relay_In_3 but calls Cancel, and it continues to the rotation step on Out in
    /// the same way.
    /// </summary>
    private void Relay_Cancel_3() {
        /* logicNode:MoveToLocation( TargetArray = Connection 1 ) */
        int index = 0;
        if ((logic_uScriptAct_MoveToLocation_targetArray_3.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_3, (index + 1));
        }
        logic_uScriptAct_MoveToLocation_targetArray_3[index++] = owner_Connection_1;
        logic_uScriptAct_MoveToLocation_location_3 = local_5_UnityEngine_Vector3;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.Cancel(logic_uScriptAct_MoveToLocation_targetArray_3, logic_uScriptAct_MoveToLocation_location_3, logic_uScriptAct_MoveToLocation_asOffset_3, logic_uScriptAct_MoveToLocation_totalTime_3);
        if (logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_3.Out == true) {
            Relay_In_12();
        }
    }
    /// <summary>
    /// Refreshes LookAt, reads its position and rotation, and copies both into the shared locals
    /// before checking Out, so the move and rotate steps that follow see this call's values.
    /// </summary>
    private void Relay_In_4() {
        property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10 = property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_Get_Refresh();
        if ((property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_previous != property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10)
                    || (false == m_RegisteredForEvents)) {
            property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_previous = property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10;
        }
        logic_uScriptAct_GetPositionAndRotation_Target_4 = property_LookAt_Detox_ScriptEditor_Parameter_LookAt_10_Get_Refresh();
        /* logicNode:GetPositionAndRotation( Target = UnityEngine.GameObject (LookAt) , GetLocal = logicNode_4_GetLocal_of_type_bool ) */
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_4.In(logic_uScriptAct_GetPositionAndRotation_Target_4, logic_uScriptAct_GetPositionAndRotation_GetLocal_4, out logic_uScriptAct_GetPositionAndRotation_Position_4, out logic_uScriptAct_GetPositionAndRotation_Rotation_4, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_4, out logic_uScriptAct_GetPositionAndRotation_Forward_4, out logic_uScriptAct_GetPositionAndRotation_Up_4, out logic_uScriptAct_GetPositionAndRotation_Right_4);
        // transfer outgoing logicNode:GetPositionAndRotation:Position to local:logicNode:Position
        local_5_UnityEngine_Vector3 = (UnityEngine.Vector3)(logic_uScriptAct_GetPositionAndRotation_Position_4);
        // transfer outgoing logicNode:GetPositionAndRotation:Rotation to local:logicNode:Rotation
        local_6_UnityEngine_Quaternion = (UnityEngine.Quaternion)(logic_uScriptAct_GetPositionAndRotation_Rotation_4);
        // Only an Out from GetPositionAndRotation lets the chain go on to the move step.
        if (logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_4.Out == true) {
            Relay_In_3();
        }
    }
    private void Relay_OnOut_8() {
    }
    void uScriptAct_ToggleComponent_OnOut_8(object o, System.EventArgs e) {
        Relay_OnOut_8();
    }
    private void Relay_OffOut_8() {
    }
    void uScriptAct_ToggleComponent_OffOut_8(object o, System.EventArgs e) {
        Relay_OffOut_8();
    }
    private void Relay_ToggleOut_8() {
    }
    void uScriptAct_ToggleComponent_ToggleOut_8(object o, System.EventArgs e) {
        Relay_ToggleOut_8();
    }
    /// <summary>
    /// TurnOn, TurnOff and Toggle share one target array and one name list, and each continues to
    /// the delay when the toggle node reports Out.
    /// </summary>
    private void Relay_TurnOn_8() {
        /* logicNode:ToggleComponent( Target = Connection 7 ) */
        int index = 0;
        if ((logic_uScriptAct_ToggleComponent_Target_8.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, (index + 1));
        }
        logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_7;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
        if (logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out == true) {
            Relay_In_9();
        }
    }
    /// <summary>
    /// Reached from the RendererDisable Out event through Relay_Out_11; it is the toggle entry the
    /// chain uses.
    /// </summary>
    private void Relay_TurnOff_8() {
        /* logicNode:ToggleComponent( Target = Connection 7 ) */
        int index = 0;
        if ((logic_uScriptAct_ToggleComponent_Target_8.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, (index + 1));
        }
        logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_7;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
        if (logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out == true) {
            Relay_In_9();
        }
    }
    private void Relay_Toggle_8() {
        /* logicNode:ToggleComponent( Target = Connection 7 ) */
        int index = 0;
        if ((logic_uScriptAct_ToggleComponent_Target_8.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8, (index + 1));
        }
        logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_7;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
        if (logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out == true) {
            Relay_In_9();
        }
    }
    /// <summary>
    /// Starts the delay and arms the polling flag; if the node already reports AfterDelay, the
    /// chain goes on at once instead of waiting for Update.
    /// </summary>
    private void Relay_In_9() {
        /* logicNode:Delay( SingleFrame =  True ) */
        logic_uScriptAct_Delay_uScriptAct_Delay_9.In(logic_uScriptAct_Delay_Duration_9, logic_uScriptAct_Delay_SingleFrame_9);
        logic_uScriptAct_Delay_DrivenDelay_9 = true;
        if (logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay == true) {
            Relay_In_4();
        }
    }
    /// <summary>
    /// Stops the delay with the same arguments, yet still arms the polling flag and continues when
    /// AfterDelay is true.
    /// </summary>
    private void Relay_Stop_9() {
        /* logicNode:Delay( SingleFrame =  True ) */
        logic_uScriptAct_Delay_uScriptAct_Delay_9.Stop(logic_uScriptAct_Delay_Duration_9, logic_uScriptAct_Delay_SingleFrame_9);
        logic_uScriptAct_Delay_DrivenDelay_9 = true;
        if (logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay == true) {
            Relay_In_4();
        }
    }
    /// <summary>
    /// Called from Update while the flag is set. For example, if DrivenDelay returns true and
    /// AfterDelay is true, the chain resumes at Relay_In_4; if it returns false, the flag becomes
    /// false and Update stops calling this.
    /// </summary>
    private void Relay_DrivenDelay_9() {
        logic_uScriptAct_Delay_DrivenDelay_9 = logic_uScriptAct_Delay_uScriptAct_Delay_9.DrivenDelay();
        if (logic_uScriptAct_Delay_DrivenDelay_9 && logic_uScriptAct_Delay_uScriptAct_Delay_9.AfterDelay) {
            Relay_In_4();
        }
    }
    /// <summary>
    /// Links the RendererDisable output to turning the NavMeshAgent off.
    /// </summary>
    private void Relay_Out_11() {
        Relay_TurnOff_8();
    }
    void RendererDisable_Out_11(object o, RendererDisable.LogicEventArgs e) {
        Relay_Out_11();
    }
    /// <summary>
    /// Only starts the node; the chain continues when the node raises its Out event, handled by
    /// RendererDisable_Out_11.
    /// </summary>
    private void Relay_In_11() {
        /* logicNode:RendererDisable( UseGroup =  2 ) */
        logic_RendererDisable_RendererDisable_11.In(logic_RendererDisable_UseGroup_11);
    }
    /// <summary>
    /// Applies the stored rotation to owner_Connection_1, with the coordinate system and AsOffset
    /// left at their defaults, and fires Action1TrueState on Out; the target array is reused as in
    /// Relay_In_2.
    /// </summary>
    private void Relay_In_12() {
        int index = 0;
        if ((logic_uScriptAct_SetGameObjectRotationQ_Target_12.Length <= index)) {
            System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_SetGameObjectRotationQ_Target_12, (index + 1));
        }
        logic_uScriptAct_SetGameObjectRotationQ_Target_12[index++] = owner_Connection_1;
        logic_uScriptAct_SetGameObjectRotationQ_Rotation_12 = local_6_UnityEngine_Quaternion;
        logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_12.In(logic_uScriptAct_SetGameObjectRotationQ_Target_12, logic_uScriptAct_SetGameObjectRotationQ_Rotation_12, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_12, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_12);
        if (logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_12.Out == true) {
            Relay_In_2();
        }
    }
}
