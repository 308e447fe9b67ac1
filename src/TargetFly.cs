/*
 * Runs a fixed chain of nodes that starts from the graph-events node's enable event. The chain
 * sets an integer on a master object's SpecialActionGlobal_Component to 0 and copies a GameObject
 * reference into that component's Target. It then turns off the owner's NavMeshAgent and waits on
 * a zero-length single-frame delay. Next it moves the owner over 0.1 seconds to the world position
 * of a target read from its TargetFlyHelper_Component, gives the owner that target's world
 * rotation, and hands the owner and the name "Action5" to an Action1TrueState node. Each Relay_
 * method copies fields into one node's inputs, calls the node, copies its outputs back, and calls
 * the next relay when the node's Out flag is true. Values held on other components are mirrored in
 * property_ fields through Get_Refresh and Set_Refresh helpers that look the component up on every
 * call, and Update drives the delay by polling.
 */
using System;
using UnityEngine;

[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[System.Serializable]
public class TargetFly : uScriptLogic
{
    /// <summary>
    /// Set only by SetParent. SyncUnityHooks copies it into any owner connection that is null, or
    /// into all of them while not yet registered. A null parent therefore leaves those connections
    /// null, and every component lookup made through them returns a default.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// False until Start or OnEnable runs, and false again after OnDisable. While false, every
    /// "previous differs or not registered" test and every "null or not registered" test is forced
    /// true, so the next sync reassigns and refreshes everything.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    /// <summary>
    /// World position of the target, written by Relay_In_1 and used by Relay_In_0 as the move
    /// destination.
    /// </summary>
    private Vector3 local_2_UnityEngine_Vector3 = new Vector3( (float)0,  (float)0,  (float)0);
    /// <summary>
    /// Filled by Relay_In_1 with the target's world rotation and applied to the owner by
    /// Relay_In_3.
    /// </summary>
    private Quaternion local_4_UnityEngine_Quaternion = new Quaternion( (float)0,  (float)0,  (float)0,  (float)0);
    /// <summary>
    /// Each owner connection stands for the graph's own GameObject at one node input: 6 is moved
    /// and rotated, 7 has its NavMeshAgent toggled, 11 is handed to the action node, and 13, 18 and
    /// 21 are searched for TargetFlyHelper_Component.
    /// </summary>
    private GameObject owner_Connection_6 = null;
    private GameObject owner_Connection_7 = null;
    private GameObject owner_Connection_11 = null;
    private GameObject owner_Connection_13 = null;
    private GameObject owner_Connection_18 = null;
    private GameObject owner_Connection_21 = null;
    private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0 = new uScriptAct_MoveToLocation( );
    /// <summary>
    /// Starts empty. Each relay that uses it grows it to length one on first use and afterwards
    /// only overwrites slot 0 with owner_Connection_6.
    /// </summary>
    private GameObject[] logic_uScriptAct_MoveToLocation_targetArray_0 = new GameObject[]{};
    /// <summary>
    /// Relay_In_0 overwrites the destination from local_2 on every call, while the false offset
    /// flag and the 0.1 total time stay fixed.
    /// </summary>
    private Vector3 logic_uScriptAct_MoveToLocation_location_0 = new Vector3( (float)0,  (float)0,  (float)0);
    private bool logic_uScriptAct_MoveToLocation_asOffset_0 = (bool)false;
    private float logic_uScriptAct_MoveToLocation_totalTime_0 = (float)0.1;
    /// <summary>
    /// Starts true but is reassigned from the node after each call, before any check reads it.
    /// </summary>
    private bool logic_uScriptAct_MoveToLocation_Out_0 = true;
    private bool logic_uScriptAct_MoveToLocation_Cancelled_0 = true;
    private uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1 = new uScriptAct_GetPositionAndRotation( );
    private GameObject logic_uScriptAct_GetPositionAndRotation_Target_1 = default(GameObject);
    /// <summary>
    /// False is passed as GetLocal, so the position and rotation that Relay_In_1 keeps are world
    /// values. This matches the Space.World used by the rotation node.
    /// </summary>
    private bool logic_uScriptAct_GetPositionAndRotation_GetLocal_1 = (bool)false;
    private Vector3 logic_uScriptAct_GetPositionAndRotation_Position_1 = default(Vector3);
    private Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_1 = default(Quaternion);
    /// <summary>
    /// The node fills the Euler angles and the three direction vectors as well, but Relay_In_1
    /// copies only Position and Rotation onward.
    /// </summary>
    private Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_1 = default(Vector3);
    private Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_1 = default(Vector3);
    private Vector3 logic_uScriptAct_GetPositionAndRotation_Up_1 = default(Vector3);
    private Vector3 logic_uScriptAct_GetPositionAndRotation_Right_1 = default(Vector3);
    private bool logic_uScriptAct_GetPositionAndRotation_Out_1 = true;
    private uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3 = new uScriptAct_SetGameObjectRotationQ( );
    private GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_3 = new GameObject[]{};
    private Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = default(Quaternion);
    /// <summary>
    /// World space with no offset: the rotation read from the target is applied as the owner's
    /// absolute world rotation.
    /// </summary>
    private Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3 = Space.World;
    private bool logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3 = (bool)false;
    private bool logic_uScriptAct_SetGameObjectRotationQ_Out_3 = true;
    private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_5 = new uScript_GraphEvents( );
    private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_8 = new uScriptAct_Delay( );
    /// <summary>
    /// Zero duration and SingleFrame true are passed unchanged to the delay node on every In or
    /// Stop call.
    /// </summary>
    private float logic_uScriptAct_Delay_Duration_8 = (float)0;
    private bool logic_uScriptAct_Delay_SingleFrame_8 = (bool)true;
    private bool logic_uScriptAct_Delay_Immediate_8 = (bool)true;
    /// <summary>
    /// Starts true but is reassigned from the node before each check that reads it.
    /// </summary>
    private bool logic_uScriptAct_Delay_AfterDelay_8 = (bool)true;
    /// <summary>
    /// Doubles as the polling switch. Relay_In_8 and Relay_Stop_8 set it true, Update calls
    /// Relay_DrivenDelay_8 while it is true, and that method replaces it with the node's
    /// DrivenDelay() result, so a false result stops polling.
    /// </summary>
    private bool logic_uScriptAct_Delay_DrivenDelay_8 = (bool)false;
    private bool logic_uScriptAct_Delay_Stopped_8 = (bool)true;
    private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9 = new uScriptAct_ToggleComponent( );
    private GameObject[] logic_uScriptAct_ToggleComponent_Target_9 = new GameObject[]{};
    /// <summary>
    /// Names the component that the three toggle relays switch on owner_Connection_7. In the enable
    /// chain only TurnOff is reached.
    /// </summary>
    private string[] logic_uScriptAct_ToggleComponent_ComponentName_9 = new string[] {(string)"NavMeshAgent"};
    private bool logic_uScriptAct_ToggleComponent_Out_9 = true;
    private Action1TrueState logic_Action1TrueState_Action1TrueState_10 = new Action1TrueState();
    /// <summary>
    /// Passed unchanged, together with the owner_Connection_11 array, to the action node in
    /// Relay_In_10.
    /// </summary>
    private string logic_Action1TrueState_ActionName_10 = "Action5";
    private GameObject[] logic_Action1TrueState_Target_10 = new GameObject[]{};
    private uScriptAct_SetGameObject logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_14 = new uScriptAct_SetGameObject( );
    private GameObject logic_uScriptAct_SetGameObject_Value_14 = default(GameObject);
    private GameObject logic_uScriptAct_SetGameObject_TargetGameObject_14 = default(GameObject);
    private bool logic_uScriptAct_SetGameObject_Out_14 = true;
    private uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_16 = new uScriptCon_IsNull( );
    private GameObject[] logic_uScriptCon_IsNull_Target_16 = new GameObject[]{};
    private bool logic_uScriptCon_IsNull_IsNull_16 = true;
    private bool logic_uScriptCon_IsNull_IsNotNull_16 = true;
    /// <summary>
    /// Cached copy of TargetFlyHelper_Component.Target on owner_Connection_13. Relay_In_1 refreshes
    /// it from the component before each use.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_12 = default(GameObject);
    /// <summary>
    /// Each _previous field is set to the current value whenever the two differ or the graph is not
    /// yet registered.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_12_previous = default(GameObject);
    private uScriptAct_SetGameObject logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_23 = new uScriptAct_SetGameObject( );
    private GameObject logic_uScriptAct_SetGameObject_Value_23 = default(GameObject);
    private GameObject logic_uScriptAct_SetGameObject_TargetGameObject_23 = default(GameObject);
    private bool logic_uScriptAct_SetGameObject_Out_23 = true;
    /// <summary>
    /// Mirrors SpecialActionGlobal_Component.Target on the object held in Instance_15, which
    /// SyncUnityHooks fills from uScript_MasterComponent.LatestMaster.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_15 = default(GameObject);
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_15_previous = default(GameObject);
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Instance_15 = default(GameObject);
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous = default(GameObject);
    private GameObject property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17 = default(GameObject);
    private GameObject property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_previous = default(GameObject);
    /// <summary>
    /// Mirrors the same kind of field as Target_15, but through Instance_19. When both instances
    /// resolve to the same master, the two mirrors read and write one component field.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_19 = default(GameObject);
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_19_previous = default(GameObject);
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Instance_19 = default(GameObject);
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous = default(GameObject);
    private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_24 = new uScriptAct_SetInt( );
    private int logic_uScriptAct_SetInt_Value_24 = (int)0;
    private int logic_uScriptAct_SetInt_Target_24 = default(int);
    private bool logic_uScriptAct_SetInt_Out_24 = true;
    /// <summary>
    /// Mirror of ItemInt on Instance_22's SpecialActionGlobal_Component. Relay_In_24 writes 0 into
    /// it.
    /// </summary>
    private int property_ItemInt_Detox_ScriptEditor_Parameter_ItemInt_22 = default(int);
    private GameObject property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 = default(GameObject);
    private GameObject property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous = default(GameObject);
    /// <summary>
    /// Reads TargetHitFoFeo on owner_Connection_21. The _17 mirror reads the same field through
    /// owner_Connection_18, and both connections are set from the same parent.
    /// </summary>
    private GameObject property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25 = default(GameObject);
    private GameObject property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_previous = default(GameObject);
    /// <summary>
    /// Looks the helper up on every call instead of caching it, so a component added or removed
    /// later is seen on the next call. A null owner or a missing component gives null. Because
    /// UnityEngine.Object overloads ==, a destroyed owner also counts as null here.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_12_Get_Refresh()
    {
        TargetFlyHelper_Component temp = null;
        if (owner_Connection_13 != null)
        {
            temp = owner_Connection_13.GetComponent<TargetFlyHelper_Component>();
        }
        if ( null != temp )
        {
            return temp.Target;
        }
        return default(GameObject);
    }
    
    /// <summary>
    /// Writes the cached field into the component. With no owner or no component, the write is
    /// dropped without notice, and the cached field and the component stay out of step.
    /// </summary>
    private void property_Target_Detox_ScriptEditor_Parameter_Target_12_Set_Refresh()
    {
        TargetFlyHelper_Component temp = null;
        if (owner_Connection_13 != null)
        {
            temp = owner_Connection_13.GetComponent<TargetFlyHelper_Component>();
        }
        if ( null != temp )
        {
            temp.Target = property_Target_Detox_ScriptEditor_Parameter_Target_12;
        }
    }
    
    /// <summary>
    /// Same lookup pattern against Instance_15. Until SyncUnityHooks has filled Instance_15, this
    /// returns null.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_15_Get_Refresh()
    {
        SpecialActionGlobal_Component temp = null;
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_15 != null)
        {
            temp = property_Target_Detox_ScriptEditor_Parameter_Instance_15.GetComponent<SpecialActionGlobal_Component>();
        }
        if ( null != temp )
        {
            return temp.Target;
        }
        return default(GameObject);
    }
    
    /// <summary>
    /// Used by Relay_In_14 to push the copied GameObject into the master's component. If
    /// Instance_15 is still null, nothing is stored.
    /// </summary>
    private void property_Target_Detox_ScriptEditor_Parameter_Target_15_Set_Refresh()
    {
        SpecialActionGlobal_Component temp = null;
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_15 != null)
        {
            temp = property_Target_Detox_ScriptEditor_Parameter_Instance_15.GetComponent<SpecialActionGlobal_Component>();
        }
        if ( null != temp )
        {
            temp.Target = property_Target_Detox_ScriptEditor_Parameter_Target_15;
        }
    }
    
    /// <summary>
    /// Reads TargetHitFoFeo through owner_Connection_18. Relay_In_16 and Relay_In_14 each call it
    /// twice per pass: once to refresh the mirror and once to feed the node.
    /// </summary>
    private GameObject property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_Get_Refresh()
    {
        TargetFlyHelper_Component temp = null;
        if (owner_Connection_18 != null)
        {
            temp = owner_Connection_18.GetComponent<TargetFlyHelper_Component>();
        }
        if ( null != temp )
        {
            return temp.TargetHitFoFeo;
        }
        return default(GameObject);
    }
    
    private void property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_Set_Refresh()
    {
        TargetFlyHelper_Component temp = null;
        if (owner_Connection_18 != null)
        {
            temp = owner_Connection_18.GetComponent<TargetFlyHelper_Component>();
        }
        if ( null != temp )
        {
            temp.TargetHitFoFeo = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17;
        }
    }
    
    /// <summary>
    /// Same lookup against Instance_19. SyncEventListeners calls it on every Update, so the mirror
    /// follows changes that other code makes to the master's Target.
    /// </summary>
    private GameObject property_Target_Detox_ScriptEditor_Parameter_Target_19_Get_Refresh()
    {
        SpecialActionGlobal_Component temp = null;
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_19 != null)
        {
            temp = property_Target_Detox_ScriptEditor_Parameter_Instance_19.GetComponent<SpecialActionGlobal_Component>();
        }
        if ( null != temp )
        {
            return temp.Target;
        }
        return default(GameObject);
    }
    
    /// <summary>
    /// Used by Relay_In_23. The write reaches the component only once Instance_19 has been resolved
    /// by SyncUnityHooks.
    /// </summary>
    private void property_Target_Detox_ScriptEditor_Parameter_Target_19_Set_Refresh()
    {
        SpecialActionGlobal_Component temp = null;
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_19 != null)
        {
            temp = property_Target_Detox_ScriptEditor_Parameter_Instance_19.GetComponent<SpecialActionGlobal_Component>();
        }
        if ( null != temp )
        {
            temp.Target = property_Target_Detox_ScriptEditor_Parameter_Target_19;
        }
    }
    
    /// <summary>
    /// Returns 0 when Instance_22 or its component is missing, which cannot be told apart from a
    /// stored 0.
    /// </summary>
    private int property_ItemInt_Detox_ScriptEditor_Parameter_ItemInt_22_Get_Refresh()
    {
        SpecialActionGlobal_Component temp = null;
        if (property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 != null)
        {
            temp = property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22.GetComponent<SpecialActionGlobal_Component>();
        }
        if ( null != temp )
        {
            return temp.ItemInt;
        }
        return default(int);
    }
    
    /// <summary>
    /// Called by Relay_In_24 right after it sets the mirror to 0. If SyncUnityHooks has not yet
    /// resolved Instance_22, that zero is not stored anywhere.
    /// </summary>
    private void property_ItemInt_Detox_ScriptEditor_Parameter_ItemInt_22_Set_Refresh()
    {
        SpecialActionGlobal_Component temp = null;
        if (property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 != null)
        {
            temp = property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22.GetComponent<SpecialActionGlobal_Component>();
        }
        if ( null != temp )
        {
            temp.ItemInt = property_ItemInt_Detox_ScriptEditor_Parameter_ItemInt_22;
        }
    }
    
    /// <summary>
    /// Reads the helper through owner_Connection_21. This is the source Relay_In_23 copies into the
    /// master's Target.
    /// </summary>
    private GameObject property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_Get_Refresh()
    {
        TargetFlyHelper_Component temp = null;
        if (owner_Connection_21 != null)
        {
            temp = owner_Connection_21.GetComponent<TargetFlyHelper_Component>();
        }
        if ( null != temp )
        {
            return temp.TargetHitFoFeo;
        }
        return default(GameObject);
    }
    
    private void property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_Set_Refresh()
    {
        TargetFlyHelper_Component temp = null;
        if (owner_Connection_21 != null)
        {
            temp = owner_Connection_21.GetComponent<TargetFlyHelper_Component>();
        }
        if ( null != temp )
        {
            temp.TargetHitFoFeo = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25;
        }
    }
    
    /// <summary>
    /// Only Start calls this method, so each instance field keeps whatever LatestMaster held at
    /// that moment unless it later becomes null. SetParent is the only other place that sets the
    /// owner connections.
    /// </summary>
    private void SyncUnityHooks()
    {
        // On the first pass the instance is still null, so it takes LatestMaster whether or not
        // OnEnable has already set the registration flag.
        if (null == property_Target_Detox_ScriptEditor_Parameter_Instance_15 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_15 = uScript_MasterComponent.LatestMaster;
        }
        
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous != property_Target_Detox_ScriptEditor_Parameter_Instance_15 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous = property_Target_Detox_ScriptEditor_Parameter_Instance_15;
        }
        
        if (null == property_Target_Detox_ScriptEditor_Parameter_Instance_19 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_19 = uScript_MasterComponent.LatestMaster;
        }
        
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous != property_Target_Detox_ScriptEditor_Parameter_Instance_19 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous = property_Target_Detox_ScriptEditor_Parameter_Instance_19;
        }
        
        if (null == property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 || m_RegisteredForEvents == false)
        {
            property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 = uScript_MasterComponent.LatestMaster;
        }
        
        if (property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous != property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 || m_RegisteredForEvents == false)
        {
            property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous = property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22;
        }
        
        // Runs after the instances are resolved, so the Target mirrors read from the master
        // instead of from null. None of the mirrors it refreshes depend on the owner connections
        // set below.
        SyncEventListeners();
        if (null == owner_Connection_6 || m_RegisteredForEvents == false)
        {
            owner_Connection_6 = parentGameObject;
        }
        
        if (null == owner_Connection_7 || m_RegisteredForEvents == false)
        {
            owner_Connection_7 = parentGameObject;
        }
        
        if (null == owner_Connection_11 || m_RegisteredForEvents == false)
        {
            owner_Connection_11 = parentGameObject;
        }
        
        if (null == owner_Connection_13 || m_RegisteredForEvents == false)
        {
            owner_Connection_13 = parentGameObject;
        }
        
        if (null == owner_Connection_18 || m_RegisteredForEvents == false)
        {
            owner_Connection_18 = parentGameObject;
        }
        
        if (null == owner_Connection_21 || m_RegisteredForEvents == false)
        {
            owner_Connection_21 = parentGameObject;
        }
        
    }
    
    /// <summary>
    /// Called from OnEnable. It does not resolve instances, so if OnEnable runs before Start, the
    /// refresh inside sees null instances and the mirrored Targets read as null until Start or the
    /// next Update.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous != property_Target_Detox_ScriptEditor_Parameter_Instance_15 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous = property_Target_Detox_ScriptEditor_Parameter_Instance_15;
        }
        
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous != property_Target_Detox_ScriptEditor_Parameter_Instance_19 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous = property_Target_Detox_ScriptEditor_Parameter_Instance_19;
        }
        
        if (property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous != property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 || m_RegisteredForEvents == false)
        {
            property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous = property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22;
        }
        
        SyncEventListeners();
    }
    
    /// <summary>
    /// Runs on every Update as well as from both hook methods. It re-reads Target_15 and Target_19
    /// from the master's component so the cached fields track outside changes, but it does not
    /// re-read ItemInt.
    /// </summary>
    private void SyncEventListeners()
    {
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous != property_Target_Detox_ScriptEditor_Parameter_Instance_15 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_15_previous = property_Target_Detox_ScriptEditor_Parameter_Instance_15;
        }
        
        property_Target_Detox_ScriptEditor_Parameter_Target_15 = property_Target_Detox_ScriptEditor_Parameter_Target_15_Get_Refresh();
        if (property_Target_Detox_ScriptEditor_Parameter_Target_15_previous != property_Target_Detox_ScriptEditor_Parameter_Target_15 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Target_15_previous = property_Target_Detox_ScriptEditor_Parameter_Target_15;
        }
        
        if (property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous != property_Target_Detox_ScriptEditor_Parameter_Instance_19 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Instance_19_previous = property_Target_Detox_ScriptEditor_Parameter_Instance_19;
        }
        
        property_Target_Detox_ScriptEditor_Parameter_Target_19 = property_Target_Detox_ScriptEditor_Parameter_Target_19_Get_Refresh();
        if (property_Target_Detox_ScriptEditor_Parameter_Target_19_previous != property_Target_Detox_ScriptEditor_Parameter_Target_19 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Target_19_previous = property_Target_Detox_ScriptEditor_Parameter_Target_19;
        }
        
        if (property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous != property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22 || m_RegisteredForEvents == false)
        {
            property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22_previous = property_ItemInt_Detox_ScriptEditor_Parameter_Instance_22;
        }
        
    }
    
    private void UnregisterEventListeners()
    {
    }
    
    /// <summary>
    /// Hands the GameObject to the eleven nodes and sets all six owner connections. It should run
    /// before Start, because otherwise SyncUnityHooks copies a null parent and the owner-based
    /// lookups find nothing.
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
        logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_14.SetParent(g);
        logic_uScriptCon_IsNull_uScriptCon_IsNull_16.SetParent(g);
        logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_23.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_24.SetParent(g);
        owner_Connection_6 = parentGameObject;
        owner_Connection_7 = parentGameObject;
        owner_Connection_11 = parentGameObject;
        owner_Connection_13 = parentGameObject;
        owner_Connection_18 = parentGameObject;
        owner_Connection_21 = parentGameObject;
    }
    
    /// <summary>
    /// Wires node events to this graph's handlers. Each += here is paired one for one with a -= in
    /// OnDestroy. Removing a freshly built delegate works because delegates for the same method and
    /// target compare equal.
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
    /// The sync runs while the flag is still false, so all its forced branches fire. The flag is
    /// set only after the owners and instances have been filled.
    /// </summary>
    public void Start()
    {
        SyncUnityHooks();
        m_RegisteredForEvents = true;
        logic_Action1TrueState_Action1TrueState_10.Start();
    }
    
    /// <summary>
    /// Sets the flag before forwarding OnEnable to the graph-events node, so any relay that node
    /// triggers runs as registered.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_uScript_GraphEvents_uScript_GraphEvents_5.OnEnable();
        logic_Action1TrueState_Action1TrueState_10.OnEnable();
    }
    
    /// <summary>
    /// Clearing the flag last means the next OnEnable or Start pass re-runs every forced refresh.
    /// Event subscriptions made in Awake stay in place.
    /// </summary>
    public void OnDisable()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDisable();
        logic_Action1TrueState_Action1TrueState_10.OnDisable();
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    
    /// <summary>
    /// Order per frame: refresh the mirrors, advance the move node, tick the action node, then poll
    /// the delay. A delay that completes here starts Relay_In_1, so a move it begins is first
    /// advanced on the following frame.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Update();
        logic_Action1TrueState_Action1TrueState_10.Update();
        if ( logic_uScriptAct_Delay_DrivenDelay_8 == true )   {
            Relay_DrivenDelay_8();
        }
    }
    
    /// <summary>
    /// Forwards OnDestroy to both nodes that take it, then removes the eight subscriptions made in
    /// Awake.
    /// </summary>
    public void OnDestroy()
    {
        logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDestroy();
        logic_Action1TrueState_Action1TrueState_10.OnDestroy();
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Finished -= new System.EventHandler(uScriptAct_MoveToLocation_Finished_0);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
        logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_9);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_9);
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_9);
        logic_Action1TrueState_Action1TrueState_10.Out -= new Action1TrueState.uScriptEventHandler(Action1TrueState_Out_10);
    }
    
    /// <summary>
    /// Each handler ignores its sender and arguments and forwards to the matching Relay_ method.
    /// </summary>
    private void uScriptAct_MoveToLocation_Finished_0(System.Object o, System.EventArgs e)
    {
        Relay_Finished_0();
    }
    
    private void uScript_GraphEvents_uScriptEnable_5(System.Object o, System.EventArgs e)
    {
        Relay_uScriptEnable_5();
    }
    
    private void uScript_GraphEvents_uScriptDisable_5(System.Object o, System.EventArgs e)
    {
        Relay_uScriptDisable_5();
    }
    
    private void uScript_GraphEvents_uScriptDestroy_5(System.Object o, System.EventArgs e)
    {
        Relay_uScriptDestroy_5();
    }
    
    private void uScriptAct_ToggleComponent_OnOut_9(System.Object o, System.EventArgs e)
    {
        Relay_OnOut_9();
    }
    
    private void uScriptAct_ToggleComponent_OffOut_9(System.Object o, System.EventArgs e)
    {
        Relay_OffOut_9();
    }
    
    private void uScriptAct_ToggleComponent_ToggleOut_9(System.Object o, System.EventArgs e)
    {
        Relay_ToggleOut_9();
    }
    
    private void Action1TrueState_Out_10(System.Object o, Action1TrueState.LogicEventArgs e)
    {
        Relay_Out_10();
    }
    
    /// <summary>
    /// Nothing is attached to the move's Finished output. The chain continues from Out in
    /// Relay_In_0 instead.
    /// </summary>
    private void Relay_Finished_0()
    {
    }
    
    /// <summary>
    /// Moves owner_Connection_6, with no offset and over 0.1, to the position Relay_In_1 stored in
    /// local_2. If the node's Out is true, the rotation step runs at once without waiting for
    /// Finished.
    /// </summary>
    private void Relay_In_0()
    {
        {
            // Example: the array starts with length 0, is resized to 1 and gets the owner in slot
            // 0. Later calls find length 1 and only overwrite that slot.
            int index = 0;
            if (logic_uScriptAct_MoveToLocation_targetArray_0.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptAct_MoveToLocation_targetArray_0, index + 1);
            }
            logic_uScriptAct_MoveToLocation_targetArray_0[index++] = owner_Connection_6;
        }
        logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.In( logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
        logic_uScriptAct_MoveToLocation_Out_0 = logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out;
        if ( logic_uScriptAct_MoveToLocation_Out_0 == true )
        {
            Relay_In_3();
        }
    }
    
    /// <summary>
    /// Same inputs as Relay_In_0, but calls the node's Cancel. Its Out also leads to Relay_In_3,
    /// which applies whatever rotation local_4 holds at that time.
    /// </summary>
    private void Relay_Cancel_0()
    {
        {
            int index = 0;
            if (logic_uScriptAct_MoveToLocation_targetArray_0.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptAct_MoveToLocation_targetArray_0, index + 1);
            }
            logic_uScriptAct_MoveToLocation_targetArray_0[index++] = owner_Connection_6;
        }
        logic_uScriptAct_MoveToLocation_location_0 = local_2_UnityEngine_Vector3;
        logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Cancel( logic_uScriptAct_MoveToLocation_targetArray_0, logic_uScriptAct_MoveToLocation_location_0, logic_uScriptAct_MoveToLocation_asOffset_0, logic_uScriptAct_MoveToLocation_totalTime_0);
        logic_uScriptAct_MoveToLocation_Out_0 = logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_0.Out;
        if ( logic_uScriptAct_MoveToLocation_Out_0 == true )
        {
            Relay_In_3();
        }
    }
    
    /// <summary>
    /// Reads the Target GameObject from owner_Connection_13's TargetFlyHelper_Component and asks
    /// for its world pose. Only the position and rotation are kept, for the move and rotate steps
    /// that follow.
    /// </summary>
    private void Relay_In_1()
    {
        property_Target_Detox_ScriptEditor_Parameter_Target_12 = property_Target_Detox_ScriptEditor_Parameter_Target_12_Get_Refresh();
        if (property_Target_Detox_ScriptEditor_Parameter_Target_12_previous != property_Target_Detox_ScriptEditor_Parameter_Target_12 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Target_12_previous = property_Target_Detox_ScriptEditor_Parameter_Target_12;
        }
        
        // Looks the component up again instead of using the field set above. Both reads use the
        // same helper, so they agree unless the component changes between them.
        logic_uScriptAct_GetPositionAndRotation_Target_1 = property_Target_Detox_ScriptEditor_Parameter_Target_12_Get_Refresh();
        logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.In( logic_uScriptAct_GetPositionAndRotation_Target_1, logic_uScriptAct_GetPositionAndRotation_GetLocal_1, out logic_uScriptAct_GetPositionAndRotation_Position_1, out logic_uScriptAct_GetPositionAndRotation_Rotation_1, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_1, out logic_uScriptAct_GetPositionAndRotation_Forward_1, out logic_uScriptAct_GetPositionAndRotation_Up_1, out logic_uScriptAct_GetPositionAndRotation_Right_1);
        // Stored before Out is checked, so the pose is kept even when Out is false and the move
        // does not start.
        local_2_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_1;
        local_4_UnityEngine_Quaternion = logic_uScriptAct_GetPositionAndRotation_Rotation_1;
        logic_uScriptAct_GetPositionAndRotation_Out_1 = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.Out;
        if ( logic_uScriptAct_GetPositionAndRotation_Out_1 == true )
        {
            Relay_In_0();
        }
    }
    
    /// <summary>
    /// Applies the stored rotation to owner_Connection_6 in world space, using the same one-slot
    /// array fill as the move. On Out it hands off to the action node.
    /// </summary>
    private void Relay_In_3()
    {
        {
            int index = 0;
            if (logic_uScriptAct_SetGameObjectRotationQ_Target_3.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptAct_SetGameObjectRotationQ_Target_3, index + 1);
            }
            logic_uScriptAct_SetGameObjectRotationQ_Target_3[index++] = owner_Connection_6;
        }
        logic_uScriptAct_SetGameObjectRotationQ_Rotation_3 = local_4_UnityEngine_Quaternion;
        logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.In( logic_uScriptAct_SetGameObjectRotationQ_Target_3, logic_uScriptAct_SetGameObjectRotationQ_Rotation_3, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_3, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_3);
        logic_uScriptAct_SetGameObjectRotationQ_Out_3 = logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_3.Out;
        if ( logic_uScriptAct_SetGameObjectRotationQ_Out_3 == true )
        {
            Relay_In_10();
        }
    }
    
    /// <summary>
    /// Entry point of the main chain: SetInt, SetGameObject, TurnOff, Delay, pose read, move,
    /// rotate, action.
    /// </summary>
    private void Relay_uScriptEnable_5()
    {
        Relay_In_24();
    }
    
    private void Relay_uScriptDisable_5()
    {
    }
    
    private void Relay_uScriptDestroy_5()
    {
    }
    
    /// <summary>
    /// Starts the delay with zero duration and SingleFrame true, and turns polling on. If
    /// AfterDelay is already true, Relay_In_1 runs now instead of from Update.
    /// </summary>
    private void Relay_In_8()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_8.In( logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
        logic_uScriptAct_Delay_DrivenDelay_8 = true;
        logic_uScriptAct_Delay_AfterDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay;
        if ( logic_uScriptAct_Delay_AfterDelay_8 == true )
        {
            Relay_In_1();
        }
    }
    
    /// <summary>
    /// Calls the node's Stop with the same arguments, sets polling on and, like Relay_In_8,
    /// continues to Relay_In_1 when AfterDelay is true.
    /// </summary>
    private void Relay_Stop_8()
    {
        logic_uScriptAct_Delay_uScriptAct_Delay_8.Stop( logic_uScriptAct_Delay_Duration_8, logic_uScriptAct_Delay_SingleFrame_8);
        logic_uScriptAct_Delay_DrivenDelay_8 = true;
        logic_uScriptAct_Delay_AfterDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay;
        if ( logic_uScriptAct_Delay_AfterDelay_8 == true )
        {
            Relay_In_1();
        }
    }
    
    /// <summary>
    /// Called from Update only while polling is on. The node's DrivenDelay() result both gates this
    /// pass and decides whether Update keeps polling.
    /// </summary>
    private void Relay_DrivenDelay_8()
    {
        logic_uScriptAct_Delay_DrivenDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.DrivenDelay();
        if ( logic_uScriptAct_Delay_DrivenDelay_8 == true )   {
            logic_uScriptAct_Delay_AfterDelay_8 = logic_uScriptAct_Delay_uScriptAct_Delay_8.AfterDelay;
            if ( logic_uScriptAct_Delay_AfterDelay_8 == true )
            {
                Relay_In_1();
            }
        }
    }
    
    private void Relay_OnOut_9()
    {
    }
    
    private void Relay_OffOut_9()
    {
    }
    
    private void Relay_ToggleOut_9()
    {
    }
    
    /// <summary>
    /// Turns on the NavMeshAgent named in the component array on owner_Connection_7 and, on Out,
    /// starts the delay. TurnOff and Toggle below share the same array fill and the same
    /// continuation.
    /// </summary>
    private void Relay_TurnOn_9()
    {
        {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_9.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_9, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOn( logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
        logic_uScriptAct_ToggleComponent_Out_9 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out;
        if ( logic_uScriptAct_ToggleComponent_Out_9 == true )
        {
            Relay_In_8();
        }
    }
    
    /// <summary>
    /// Reached from Relay_In_23 in the enable chain. The delay, and everything after it, starts
    /// only if the toggle node reports Out.
    /// </summary>
    private void Relay_TurnOff_9()
    {
        {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_9.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_9, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.TurnOff( logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
        logic_uScriptAct_ToggleComponent_Out_9 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out;
        if ( logic_uScriptAct_ToggleComponent_Out_9 == true )
        {
            Relay_In_8();
        }
    }
    
    /// <summary>
    /// Flips the NavMeshAgent on owner_Connection_7 instead of setting it to a fixed state, then
    /// continues to the delay on Out.
    /// </summary>
    private void Relay_Toggle_9()
    {
        {
            int index = 0;
            if (logic_uScriptAct_ToggleComponent_Target_9.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_9, index + 1);
            }
            logic_uScriptAct_ToggleComponent_Target_9[index++] = owner_Connection_7;
        }
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Toggle( logic_uScriptAct_ToggleComponent_Target_9, logic_uScriptAct_ToggleComponent_ComponentName_9);
        logic_uScriptAct_ToggleComponent_Out_9 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_9.Out;
        if ( logic_uScriptAct_ToggleComponent_Out_9 == true )
        {
            Relay_In_8();
        }
    }
    
    private void Relay_Out_10()
    {
    }
    
    /// <summary>
    /// Last step of the chain. No Out is read here, and the action node's Out event reaches the
    /// empty Relay_Out_10.
    /// </summary>
    private void Relay_In_10()
    {
        {
            int index = 0;
            if (logic_Action1TrueState_Target_10.Length <= index)
            {
                System.Array.Resize(ref logic_Action1TrueState_Target_10, index + 1);
            }
            logic_Action1TrueState_Target_10[index++] = owner_Connection_11;
        }
        logic_Action1TrueState_Action1TrueState_10.In(logic_Action1TrueState_ActionName_10, logic_Action1TrueState_Target_10);
    }
    
    /// <summary>
    /// Copies TargetHitFoFeo from owner_Connection_18's helper into the master's
    /// SpecialActionGlobal Target through a SetGameObject node. It then re-reads Target_15 so the
    /// cached field matches what the component holds.
    /// </summary>
    private void Relay_In_14()
    {
        property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17 = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_Get_Refresh();
        if (property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_previous != property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17 || m_RegisteredForEvents == false)
        {
            property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_previous = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17;
        }
        
        logic_uScriptAct_SetGameObject_Value_14 = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_Get_Refresh();
        logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_14.In( logic_uScriptAct_SetGameObject_Value_14, out logic_uScriptAct_SetGameObject_TargetGameObject_14);
        // The node's Out flag is not consulted: the output is pushed to the component as soon as
        // the node returns.
        property_Target_Detox_ScriptEditor_Parameter_Target_15 = logic_uScriptAct_SetGameObject_TargetGameObject_14;
        property_Target_Detox_ScriptEditor_Parameter_Target_15_Set_Refresh();
        
        // Re-read after the write. With no master component it becomes null even though a value
        // was just assigned.
        property_Target_Detox_ScriptEditor_Parameter_Target_15 = property_Target_Detox_ScriptEditor_Parameter_Target_15_Get_Refresh();
        if (property_Target_Detox_ScriptEditor_Parameter_Target_15_previous != property_Target_Detox_ScriptEditor_Parameter_Target_15 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Target_15_previous = property_Target_Detox_ScriptEditor_Parameter_Target_15;
        }
    }
    
    /// <summary>
    /// Null-checks TargetHitFoFeo before Relay_In_14 copies it. When the value is null nothing is
    /// written, so the master's Target keeps its previous value.
    /// </summary>
    private void Relay_In_16()
    {
        {
            int index = 0;
            property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17 = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_Get_Refresh();
            if (property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_previous != property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17 || m_RegisteredForEvents == false)
            {
                property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_previous = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17;
            }
            
            if (logic_uScriptCon_IsNull_Target_16.Length <= index)
            {
                System.Array.Resize(ref logic_uScriptCon_IsNull_Target_16, index + 1);
            }
            // Slot 0 holds the freshly read value. The array never grows past one, so the check
            // covers this single object.
            logic_uScriptCon_IsNull_Target_16[index++] = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_17_Get_Refresh();
        }
        logic_uScriptCon_IsNull_uScriptCon_IsNull_16.In( logic_uScriptCon_IsNull_Target_16);
        logic_uScriptCon_IsNull_IsNotNull_16 = logic_uScriptCon_IsNull_uScriptCon_IsNull_16.IsNotNull;
        if ( logic_uScriptCon_IsNull_IsNotNull_16 == true )
        {
            Relay_In_14();
        }
    }
    
    /// <summary>
    /// Same copy as Relay_In_14, but through owner_Connection_21 and Instance_19 and with no null
    /// check in front of it. It then turns the NavMeshAgent off if the node reports Out.
    /// </summary>
    private void Relay_In_23()
    {
        property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25 = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_Get_Refresh();
        if (property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_previous != property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25 || m_RegisteredForEvents == false)
        {
            property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_previous = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25;
        }
        
        logic_uScriptAct_SetGameObject_Value_23 = property_TargetHitFoFeo_Detox_ScriptEditor_Parameter_TargetHitFoFeo_25_Get_Refresh();
        logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_23.In( logic_uScriptAct_SetGameObject_Value_23, out logic_uScriptAct_SetGameObject_TargetGameObject_23);
        property_Target_Detox_ScriptEditor_Parameter_Target_19 = logic_uScriptAct_SetGameObject_TargetGameObject_23;
        property_Target_Detox_ScriptEditor_Parameter_Target_19_Set_Refresh();
        
        // Re-read so the mirror reflects the component. If Instance_19 has no component, the
        // mirror becomes null.
        property_Target_Detox_ScriptEditor_Parameter_Target_19 = property_Target_Detox_ScriptEditor_Parameter_Target_19_Get_Refresh();
        if (property_Target_Detox_ScriptEditor_Parameter_Target_19_previous != property_Target_Detox_ScriptEditor_Parameter_Target_19 || m_RegisteredForEvents == false)
        {
            property_Target_Detox_ScriptEditor_Parameter_Target_19_previous = property_Target_Detox_ScriptEditor_Parameter_Target_19;
        }
        
        logic_uScriptAct_SetGameObject_Out_23 = logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_23.Out;
        if ( logic_uScriptAct_SetGameObject_Out_23 == true )
        {
            Relay_TurnOff_9();
        }
    }
    
    /// <summary>
    /// Sets ItemInt on the master's SpecialActionGlobal_Component to the constant 0 through a
    /// SetInt node, then continues to Relay_In_23 on Out.
    /// </summary>
    private void Relay_In_24()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_24.In( logic_uScriptAct_SetInt_Value_24, out logic_uScriptAct_SetInt_Target_24);
        // Written before Out is checked, so the zero is pushed even if Out is false. Unlike the
        // Target relays, ItemInt is not re-read afterwards.
        property_ItemInt_Detox_ScriptEditor_Parameter_ItemInt_22 = logic_uScriptAct_SetInt_Target_24;
        property_ItemInt_Detox_ScriptEditor_Parameter_ItemInt_22_Set_Refresh();
        
        logic_uScriptAct_SetInt_Out_24 = logic_uScriptAct_SetInt_uScriptAct_SetInt_24.Out;
        if ( logic_uScriptAct_SetInt_Out_24 == true )
        {
            Relay_In_23();
        }
    }
}
