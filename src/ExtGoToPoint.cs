/*
 * Runs a fixed chain of graph nodes that brings the active character to an anchor belonging to the
 * host object and then turns it to face the host. In stores its three inputs and then steps
 * synchronously through the chain, each step gated on the previous node's Out flag: it gets a DI
 * container, reads the active character, records it as PlayerObject, finds the anchor's world
 * position and starts CharGoToPoint. Its arrival event starts MoveToLocation to the same position;
 * that node's Finished starts LookAt, whose Finished raises OnPoint. Start must precede In,
 * because only Start looks up the container source.
 */
using System;
using DRARITEC.EntitySystem;
using UnityEngine;

[Serializable]
[FriendlyName("GoToPoint","")]
[NodePath("Graphs")]
public class ExtGoToPoint : uScriptLogic
{
	/// <summary>
	/// Raised from Relay_Connection_12, and only when CharGoToPoint reports Immediate right after
	/// being started; it carries the character recorded in external_21.
	/// </summary>
	[FriendlyName("Out")]
	public event uScriptEventHandler Out;

	/// <summary>
	/// Raised at the end of the event-driven part of the chain, after MoveToLocation and then
	/// LookAt have both reported Finished.
	/// </summary>
	[FriendlyName("OnPoint")]
	public event uScriptEventHandler OnPoint;


	/// <summary>
	/// Host object given to SetParent; it is copied into both owner connections, which serve as the
	/// anchor lookup target and the LookAt focus.
	/// </summary>
	private GameObject parentGameObject = null;
	private uScript_GUI thisScriptsOnGuiListener = null;
	/// <summary>
	/// Host object passed as the target of the special action anchor lookup in Relay_In_1.
	/// </summary>
	private GameObject owner_Connection_6 = null;
	/// <summary>
	/// Inputs stored by In: Teleport here, LookAtTime in external_20 and StopDistance in
	/// external_10; they keep their values until the next In call.
	/// </summary>
	private bool external_13 = (bool)false;
	private float external_20 = (float)0;
	/// <summary>
	/// Host object the character is turned toward in Relay_In_16.
	/// </summary>
	private GameObject owner_Connection_17 = null;
	private float external_10 = (float)0;
	/// <summary>
	/// DI container produced by Relay_In_3 and handed to GetActiveChar in Relay_In_0.
	/// </summary>
	private UnityDI.Container local_4_UnityDI_Container = default(UnityDI.Container);
	/// <summary>
	/// False until Start or OnEnable runs, and false again after OnDisable; while it is false,
	/// every sync check re-copies its value whether or not it changed.
	/// </summary>
	private bool m_RegisteredForEvents = false;
	private uScriptAct_GetActiveChar logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_0 = new uScriptAct_GetActiveChar( );
	private bool logic_uScriptAct_GetActiveChar_Out_0 = true;
	private UnityDI.Container logic_uScriptAct_GetActiveChar_container_0 = default(UnityDI.Container);
	private UnityEngine.GameObject logic_uScriptAct_GetActiveChar_characterGameObject_0 = default(UnityEngine.GameObject);
	private DRARITEC.EntitySystem.EntityIDs logic_uScriptAct_GetActiveChar_characterId_0 = default(DRARITEC.EntitySystem.EntityIDs);
	/// <summary>
	/// Character returned by GetActiveChar; it is moved by CharGoToPoint and MoveToLocation, turned
	/// by LookAt, and copied into external_21.
	/// </summary>
	private GameObject local_Current_playable_char_UnityEngine_GameObject = null;
	private GameObject local_Current_playable_char_UnityEngine_GameObject_previous = null;
	private uScriptAct_GetSpecialActionAnchor logic_uScriptAct_GetSpecialActionAnchor_uScriptAct_GetSpecialActionAnchor_1 = new uScriptAct_GetSpecialActionAnchor( );
	private bool logic_uScriptAct_GetSpecialActionAnchor_Out_1 = true;
	private UnityEngine.GameObject logic_uScriptAct_GetSpecialActionAnchor_target_1 = default(UnityEngine.GameObject);
	private UnityEngine.GameObject logic_uScriptAct_GetSpecialActionAnchor_anchor_1 = default(UnityEngine.GameObject);
	/// <summary>
	/// Anchor returned by GetSpecialActionAnchor; its world position becomes local_8.
	/// </summary>
	private GameObject local_Current_anchor_UnityEngine_GameObject = null;
	private GameObject local_Current_anchor_UnityEngine_GameObject_previous = null;
	private uScriptAct_CharGoToPoint logic_uScriptAct_CharGoToPoint_uScriptAct_CharGoToPoint_2 = new uScriptAct_CharGoToPoint( );
	private UnityEngine.Vector3 logic_uScriptAct_CharGoToPoint_point_2 = new Vector3( );
	private bool logic_uScriptAct_CharGoToPoint_Immediate_2 = true;
	private UnityEngine.GameObject logic_uScriptAct_CharGoToPoint_character_2 = default(UnityEngine.GameObject);
	private bool logic_uScriptAct_CharGoToPoint_isTeleport_2 = (bool)false;
	private float logic_uScriptAct_CharGoToPoint_stoppingDistance_2 = (float)0;
	private UnityEngine.GameObject logic_uScriptAct_GetDiContainer_containerResolver_3 = default(UnityEngine.GameObject);
	private uScriptAct_GetDiContainer logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_3 = new uScriptAct_GetDiContainer( );
	private bool logic_uScriptAct_GetDiContainer_Out_3 = true;
	private UnityDI.Container logic_uScriptAct_GetDiContainer_container_3 = default(UnityDI.Container);
	private uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_14 = new uScriptAct_GetPositionAndRotation( );
	private bool logic_uScriptAct_GetPositionAndRotation_Out_14 = true;
	private UnityEngine.GameObject logic_uScriptAct_GetPositionAndRotation_Target_14 = default(UnityEngine.GameObject);
	private bool logic_uScriptAct_GetPositionAndRotation_GetLocal_14 = (bool)false;
	private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_14 = new Vector3( );
	private UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_14 = new Quaternion( );
	private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_14 = new Vector3( );
	private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_14 = new Vector3( );
	private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_14 = new Vector3( );
	private UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_14 = new Vector3( );
	/// <summary>
	/// World position of the anchor, shared as the target point of both CharGoToPoint and
	/// MoveToLocation, so both move toward the same spot.
	/// </summary>
	private UnityEngine.Vector3 local_8_UnityEngine_Vector3 = new Vector3( 0f ,  0f ,  0f );
	private uScriptAct_PrintList logic_uScriptAct_PrintList_uScriptAct_PrintList_15 = new uScriptAct_PrintList( );
	/// <summary>
	/// Message printed by Relay_In_15 after the character is recorded; the lists for nodes 18 and
	/// 19 start empty.
	/// </summary>
	private System.String[] logic_uScriptAct_PrintList_Strings_15 = new string[]{"Get playable char "};
	private bool logic_uScriptAct_PrintList_Out_15 = true;
	private uScriptAct_LookAt logic_uScriptAct_LookAt_uScriptAct_LookAt_16 = new uScriptAct_LookAt( );
	/// <summary>
	/// Grown to one slot on first use and then reused, with slot 0 holding the current character.
	/// </summary>
	private UnityEngine.GameObject[] logic_uScriptAct_LookAt_Target_16 = new UnityEngine.GameObject[]{};
	/// <summary>
	/// Replaced by owner_Connection_17 before every LookAt call.
	/// </summary>
	private System.Object logic_uScriptAct_LookAt_Focus_16 = string.Empty;
	/// <summary>
	/// LookAt is always called with lock axis Y, DegreesPerSecond 0 and UseDegreesPerSecond false;
	/// only target, focus and time change between calls.
	/// </summary>
	private uScriptAct_LookAt.LockAxis logic_uScriptAct_LookAt_lockAxis_16 = uScriptAct_LookAt.LockAxis.Y;
	private float logic_uScriptAct_LookAt_time_16 = (float)0;
	private float logic_uScriptAct_LookAt_DegreesPerSecond_16 = 0.0f;
	private bool logic_uScriptAct_LookAt_UseDegreesPerSecond_16 = (bool)false;
	private bool logic_uScriptAct_LookAt_Out_16 = true;
	private uScriptAct_PrintList logic_uScriptAct_PrintList_uScriptAct_PrintList_18 = new uScriptAct_PrintList( );
	private System.String[] logic_uScriptAct_PrintList_Strings_18 = new string[]{};
	private bool logic_uScriptAct_PrintList_Out_18 = true;
	private uScriptAct_PrintList logic_uScriptAct_PrintList_uScriptAct_PrintList_19 = new uScriptAct_PrintList( );
	private System.String[] logic_uScriptAct_PrintList_Strings_19 = new string[]{};
	private bool logic_uScriptAct_PrintList_Out_19 = true;
	private uScriptAct_SetGameObject logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_22 = new uScriptAct_SetGameObject( );
	private bool logic_uScriptAct_SetGameObject_Out_22 = true;
	private UnityEngine.GameObject logic_uScriptAct_SetGameObject_Value_22 = default(UnityEngine.GameObject);
	private UnityEngine.GameObject logic_uScriptAct_SetGameObject_TargetGameObject_22 = default(UnityEngine.GameObject);
	/// <summary>
	/// Character copied through SetGameObject and sent as PlayerObject by both Out and OnPoint; it
	/// stays null until the chain reaches Relay_In_22.
	/// </summary>
	private UnityEngine.GameObject external_21 = (UnityEngine.GameObject)(null);
	private uScriptAct_MoveToLocation logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23 = new uScriptAct_MoveToLocation( );
	private UnityEngine.GameObject[] logic_uScriptAct_MoveToLocation_targetArray_23 = new UnityEngine.GameObject[]{};
	private UnityEngine.Vector3 logic_uScriptAct_MoveToLocation_location_23 = new Vector3( );
	private bool logic_uScriptAct_MoveToLocation_asOffset_23 = (bool)false;
	/// <summary>
	/// MoveToLocation always runs with total time 0.1 and asOffset false, so location is passed as
	/// an absolute position.
	/// </summary>
	private float logic_uScriptAct_MoveToLocation_totalTime_23 = (float)0.1;
	private bool logic_uScriptAct_MoveToLocation_Out_23 = true;
	private bool logic_uScriptAct_MoveToLocation_Cancelled_23 = true;


	/// <summary>
	/// Payload of Out and OnPoint; PlayerObject is the value of external_21 when the event is
	/// raised.
	/// </summary>
	public class LogicEventArgs : EventArgs
	{
		public GameObject PlayerObject;
	}

	public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

	/// <summary>
	/// Called only from Start. Before registration every condition holds, so it looks up the
	/// root-level object at path "/_uScript" as the container source and points both owner
	/// connections at the parent; after registration it fills only references that are null.
	/// </summary>
	private void SyncUnityHooks()
	{
		SyncEventListeners();

		if (null == logic_uScriptAct_GetDiContainer_containerResolver_3 || !m_RegisteredForEvents)
		{
			logic_uScriptAct_GetDiContainer_containerResolver_3 = GameObject.Find("/_uScript");
		}

		if (local_Current_anchor_UnityEngine_GameObject_previous != local_Current_anchor_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_anchor_UnityEngine_GameObject_previous = local_Current_anchor_UnityEngine_GameObject;
		}

		if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
		}

		if (null == owner_Connection_6 || !m_RegisteredForEvents)
		{
			owner_Connection_6 = parentGameObject;
		}

		if (null == owner_Connection_17 || !m_RegisteredForEvents)
		{
			owner_Connection_17 = parentGameObject;
		}
	}

	/// <summary>
	/// Run from OnEnable; it only syncs the previous-value copies and does not look up the
	/// container source, which Start still does because that field is null until then.
	/// </summary>
	private void RegisterForUnityHooks()
	{
		SyncEventListeners();
		if (local_Current_anchor_UnityEngine_GameObject_previous != local_Current_anchor_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_anchor_UnityEngine_GameObject_previous = local_Current_anchor_UnityEngine_GameObject;
		}

		if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
		}
	}

	private void SyncEventListeners()
	{
	}

	private void UnregisterEventListeners()
	{
	}

	/// <summary>
	/// Passes the host to every node instance and sets both owner connections directly. The
	/// component wrapper calls this right after Awake, before any In call.
	/// </summary>
	public override void SetParent(GameObject g)
	{
		parentGameObject = g;
		logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_0.SetParent(g);
		logic_uScriptAct_GetSpecialActionAnchor_uScriptAct_GetSpecialActionAnchor_1.SetParent(g);
		logic_uScriptAct_CharGoToPoint_uScriptAct_CharGoToPoint_2.SetParent(g);
		logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_3.SetParent(g);
		logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_14.SetParent(g);
		logic_uScriptAct_PrintList_uScriptAct_PrintList_15.SetParent(g);
		logic_uScriptAct_LookAt_uScriptAct_LookAt_16.SetParent(g);
		logic_uScriptAct_PrintList_uScriptAct_PrintList_18.SetParent(g);
		logic_uScriptAct_PrintList_uScriptAct_PrintList_19.SetParent(g);
		logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_22.SetParent(g);
		logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23.SetParent(g);

		owner_Connection_6 = parentGameObject;
		owner_Connection_17 = parentGameObject;

	}

	/// <summary>
	/// Subscribes the three completion events that carry the chain past CharGoToPoint; OnDestroy
	/// removes the same handlers. Without them, In would stop after Relay_In_2.
	/// </summary>
	public void Awake()
	{
		logic_uScriptAct_CharGoToPoint_uScriptAct_CharGoToPoint_2.OnArrivingToPoint += 
			new uScriptAct_CharGoToPoint.uScriptEventHandler(uScriptAct_CharGoToPoint_OnArrivingToPoint_2);
		logic_uScriptAct_LookAt_uScriptAct_LookAt_16.Finished += 
			new uScriptAct_LookAt.uScriptEventHandler(uScriptAct_LookAt_Finished_16);
		logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23.Finished += new EventHandler(uScriptAct_MoveToLocation_Finished_23);

	}

	/// <summary>
	/// Fills the container source; it must run before In, because Relay_In_3 passes that field
	/// straight to GetDiContainer.
	/// </summary>
	public void Start()
	{
		SyncUnityHooks();
		m_RegisteredForEvents = true;
	}

	public void OnEnable()
	{
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;
	}

	/// <summary>
	/// Clearing the flag makes the next sync re-copy every tracked value.
	/// </summary>
	public void OnDisable()
	{
		UnregisterEventListeners();
		m_RegisteredForEvents = false;
	}


	/// <summary>
	/// Ticks the LookAt and MoveToLocation nodes each frame; CharGoToPoint receives no Update call
	/// from this class.
	/// </summary>
	public void Update()
	{
		SyncEventListeners();
		logic_uScriptAct_LookAt_uScriptAct_LookAt_16.Update();
		logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23.Update();

	}

	/// <summary>
	/// Removes the handlers added in Awake, using delegates built from the same methods.
	/// </summary>
	public void OnDestroy()
	{
		logic_uScriptAct_CharGoToPoint_uScriptAct_CharGoToPoint_2.OnArrivingToPoint -=
			new uScriptAct_CharGoToPoint.uScriptEventHandler(uScriptAct_CharGoToPoint_OnArrivingToPoint_2);
		logic_uScriptAct_LookAt_uScriptAct_LookAt_16.Finished -=
			new uScriptAct_LookAt.uScriptEventHandler(uScriptAct_LookAt_Finished_16);
		logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23.Finished -= 
			new EventHandler(uScriptAct_MoveToLocation_Finished_23);

	}

	/// <summary>
	/// Each event adapter forwards to the Relay method for its node and discards the sender and
	/// args.
	/// </summary>
	void uScriptAct_CharGoToPoint_OnArrivingToPoint_2(object o, EventArgs e)
	{
		Relay_OnArrivingToPoint_2();
	}

	void uScriptAct_LookAt_Finished_16(object o, EventArgs e)
	{
		Relay_Finished_16();
	}

	void uScriptAct_MoveToLocation_Finished_23(object o, EventArgs e)
	{
		Relay_Finished_23();
	}

	/// <summary>
	/// Entry point: stores the three inputs in fields read later by Relay_In_2 and Relay_In_16,
	/// then starts the chain at Relay_In_3. Calls run synchronously until CharGoToPoint is started;
	/// the rest follows its arrival event.
	/// </summary>
	[FriendlyName("In", "")]
	public void In([FriendlyName("Teleport", "")] System.Boolean Teleport, 
		[FriendlyName("LookAtTime", "")] System.Single LookAtTime,
		[FriendlyName("StopDistance", "")] System.Single StopDistance)
	{
		external_13 = Teleport;
		external_20 = LookAtTime;
		external_10 = StopDistance;
		Relay_In_3();
	}

	/// <summary>
	/// Reads the active character from the container and continues to Relay_In_22 only when the
	/// node's Out is true; the character id output is not passed on.
	/// </summary>
	private void Relay_In_0()
	{
		logic_uScriptAct_GetActiveChar_container_0 = local_4_UnityDI_Container;
		logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_0.In(logic_uScriptAct_GetActiveChar_container_0, out logic_uScriptAct_GetActiveChar_characterGameObject_0, out logic_uScriptAct_GetActiveChar_characterId_0);
		local_Current_playable_char_UnityEngine_GameObject = logic_uScriptAct_GetActiveChar_characterGameObject_0;
		if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
		}
		{
			bool test = logic_uScriptAct_GetActiveChar_uScriptAct_GetActiveChar_0.Out;
			if ( test == true )
			{
				Relay_In_22();
			}
		}
	}

	/// <summary>
	/// Looks up the anchor for the host object and, on Out, goes on to read its position in
	/// Relay_In_14.
	/// </summary>
	private void Relay_In_1()
	{
		logic_uScriptAct_GetSpecialActionAnchor_target_1 = owner_Connection_6;
		logic_uScriptAct_GetSpecialActionAnchor_uScriptAct_GetSpecialActionAnchor_1.In(logic_uScriptAct_GetSpecialActionAnchor_target_1, out logic_uScriptAct_GetSpecialActionAnchor_anchor_1);
		local_Current_anchor_UnityEngine_GameObject = logic_uScriptAct_GetSpecialActionAnchor_anchor_1;
		if (local_Current_anchor_UnityEngine_GameObject_previous != local_Current_anchor_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_anchor_UnityEngine_GameObject_previous = local_Current_anchor_UnityEngine_GameObject;
		}
		{
			bool test = logic_uScriptAct_GetSpecialActionAnchor_uScriptAct_GetSpecialActionAnchor_1.Out;
			if ( test == true )
			{
				Relay_In_14();
			}
		}
	}

	/// <summary>
	/// Arrival reported by CharGoToPoint starts the MoveToLocation step toward the same point.
	/// </summary>
	private void Relay_OnArrivingToPoint_2()
	{
		Relay_In_23();
	}

	/// <summary>
	/// Starts CharGoToPoint with the character, anchor position, Teleport and StopDistance. Out is
	/// raised only if Immediate is true right after In returns; arrival is handled separately
	/// through OnArrivingToPoint, so Out and OnPoint are separate signals.
	/// </summary>
	private void Relay_In_2()
	{
		if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
		}
		logic_uScriptAct_CharGoToPoint_character_2 = local_Current_playable_char_UnityEngine_GameObject;
		logic_uScriptAct_CharGoToPoint_point_2 = local_8_UnityEngine_Vector3;
		logic_uScriptAct_CharGoToPoint_isTeleport_2 = external_13;
		logic_uScriptAct_CharGoToPoint_stoppingDistance_2 = external_10;
		logic_uScriptAct_CharGoToPoint_uScriptAct_CharGoToPoint_2.In(logic_uScriptAct_CharGoToPoint_character_2, logic_uScriptAct_CharGoToPoint_point_2, logic_uScriptAct_CharGoToPoint_isTeleport_2, logic_uScriptAct_CharGoToPoint_stoppingDistance_2);
		{
			bool test = logic_uScriptAct_CharGoToPoint_uScriptAct_CharGoToPoint_2.Immediate;
			if ( test == true )
			{
				Relay_Connection_12();
			}
		}
	}

	/// <summary>
	/// First step of the chain: resolves the DI container from the "/_uScript" object found in
	/// SyncUnityHooks; if Start has not run yet, that argument is still null.
	/// </summary>
	private void Relay_In_3()
	{
		logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_3.In(logic_uScriptAct_GetDiContainer_containerResolver_3, out logic_uScriptAct_GetDiContainer_container_3);
		local_4_UnityDI_Container = logic_uScriptAct_GetDiContainer_container_3;
		{
			bool test = logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_3.Out;
			if ( test == true )
			{
				Relay_In_0();
			}
		}
	}

	private void Relay_Connection_9()
	{
	}

	private void Relay_Connection_10()
	{
	}

	/// <summary>
	/// Raises OnPoint only when it has subscribers, building a new args object for each raise.
	/// </summary>
	private void Relay_Connection_11()
	{
		if (null != OnPoint)
		{
			LogicEventArgs args_11 = new LogicEventArgs();
			args_11.PlayerObject = external_21;
			OnPoint(this, args_11);
		}
	}

	/// <summary>
	/// Raises Out only when it has subscribers, with the same PlayerObject value that OnPoint would
	/// send.
	/// </summary>
	private void Relay_Connection_12()
	{
		if (null != Out)
		{
			LogicEventArgs args_12 = new LogicEventArgs();
			args_12.PlayerObject = external_21;
			Out(this, args_12);
		}
	}

	private void Relay_Connection_13()
	{
	}

	/// <summary>
	/// Reads the anchor's world pose (GetLocal false) and keeps only its position in local_8; the
	/// rotation and direction outputs are not used further.
	/// </summary>
	private void Relay_In_14()
	{
		if (local_Current_anchor_UnityEngine_GameObject_previous != local_Current_anchor_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_anchor_UnityEngine_GameObject_previous = local_Current_anchor_UnityEngine_GameObject;
		}
		logic_uScriptAct_GetPositionAndRotation_Target_14 = local_Current_anchor_UnityEngine_GameObject;
		logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_14.In(logic_uScriptAct_GetPositionAndRotation_Target_14, logic_uScriptAct_GetPositionAndRotation_GetLocal_14, out logic_uScriptAct_GetPositionAndRotation_Position_14, out logic_uScriptAct_GetPositionAndRotation_Rotation_14, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_14, out logic_uScriptAct_GetPositionAndRotation_Forward_14, out logic_uScriptAct_GetPositionAndRotation_Up_14, out logic_uScriptAct_GetPositionAndRotation_Right_14);
		local_8_UnityEngine_Vector3 = logic_uScriptAct_GetPositionAndRotation_Position_14;
		{
			bool test = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_14.Out;
			if ( test == true )
			{
				Relay_In_2();
			}
		}
	}

	/// <summary>
	/// Prints the fixed message and, on Out, continues to the anchor lookup.
	/// </summary>
	private void Relay_In_15()
	{
		logic_uScriptAct_PrintList_uScriptAct_PrintList_15.In(logic_uScriptAct_PrintList_Strings_15);
		{
			bool test = logic_uScriptAct_PrintList_uScriptAct_PrintList_15.Out;
			if ( test == true )
			{
				Relay_In_1();
			}
		}
	}

	/// <summary>
	/// LookAt has finished; control passes through the empty log in Relay_In_19 before OnPoint is
	/// raised.
	/// </summary>
	private void Relay_Finished_16()
	{
		Relay_In_19();
	}

	/// <summary>
	/// Turns the character toward owner_Connection_17 over external_20. Example: on the first call
	/// the array is empty, so it is resized to length 1 and slot 0 is written; later calls skip the
	/// resize and overwrite slot 0.
	/// </summary>
	private void Relay_In_16()
	{
		{
			int index = 0;
			if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
				|| !m_RegisteredForEvents)
			{
				local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
			}
			if (logic_uScriptAct_LookAt_Target_16.Length <= index)
			{
				Array.Resize<GameObject>(ref logic_uScriptAct_LookAt_Target_16, index + 1);
			}
			logic_uScriptAct_LookAt_Target_16[index++] = local_Current_playable_char_UnityEngine_GameObject;
		}
		logic_uScriptAct_LookAt_Focus_16 = owner_Connection_17;
		logic_uScriptAct_LookAt_time_16 = external_20;
		logic_uScriptAct_LookAt_uScriptAct_LookAt_16.In(logic_uScriptAct_LookAt_Target_16, logic_uScriptAct_LookAt_Focus_16, logic_uScriptAct_LookAt_time_16, logic_uScriptAct_LookAt_lockAxis_16, logic_uScriptAct_LookAt_DegreesPerSecond_16, logic_uScriptAct_LookAt_UseDegreesPerSecond_16);
	}

	/// <summary>
	/// Empty log step between MoveToLocation finishing and LookAt starting.
	/// </summary>
	private void Relay_In_18()
	{
		logic_uScriptAct_PrintList_uScriptAct_PrintList_18.In(logic_uScriptAct_PrintList_Strings_18);
		{
			bool test = logic_uScriptAct_PrintList_uScriptAct_PrintList_18.Out;
			if ( test == true )
			{
				Relay_In_16();
			}
		}
	}

	/// <summary>
	/// Empty log step after LookAt; on Out it raises OnPoint.
	/// </summary>
	private void Relay_In_19()
	{
		logic_uScriptAct_PrintList_uScriptAct_PrintList_19.In(logic_uScriptAct_PrintList_Strings_19);
		{
			bool test = logic_uScriptAct_PrintList_uScriptAct_PrintList_19.Out;
			if ( test == true )
			{
				Relay_Connection_11();
			}
		}
	}

	private void Relay_Connection_20()
	{
	}

	private void Relay_Connection_21()
	{
	}

	/// <summary>
	/// Copies the character into external_21 so Out and OnPoint can report it, then continues to
	/// the log step and the anchor lookup.
	/// </summary>
	private void Relay_In_22()
	{
		if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
			|| !m_RegisteredForEvents)
		{
			local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
		}
		logic_uScriptAct_SetGameObject_Value_22 = local_Current_playable_char_UnityEngine_GameObject;
		logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_22.In(logic_uScriptAct_SetGameObject_Value_22, out logic_uScriptAct_SetGameObject_TargetGameObject_22);
		external_21 = logic_uScriptAct_SetGameObject_TargetGameObject_22;
		{
			bool test = logic_uScriptAct_SetGameObject_uScriptAct_SetGameObject_22.Out;
			if ( test == true )
			{
				Relay_In_15();
			}
		}
	}

	/// <summary>
	/// MoveToLocation has finished; control continues to the LookAt step through Relay_In_18.
	/// </summary>
	private void Relay_Finished_23()
	{
		Relay_In_18();
	}

	/// <summary>
	/// Moves the character to local_8 over 0.1, reusing the one-slot array in the same way as
	/// Relay_In_16; completion comes back through Finished.
	/// </summary>
	private void Relay_In_23()
	{
		{
			int index = 0;
			if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
				|| !m_RegisteredForEvents)
			{
				local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
			}
			if (logic_uScriptAct_MoveToLocation_targetArray_23.Length <= index)
			{
				Array.Resize<GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_23, index + 1);
			}
			logic_uScriptAct_MoveToLocation_targetArray_23[index++] = local_Current_playable_char_UnityEngine_GameObject;
		}
		logic_uScriptAct_MoveToLocation_location_23 = local_8_UnityEngine_Vector3;
		logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23.In(logic_uScriptAct_MoveToLocation_targetArray_23, logic_uScriptAct_MoveToLocation_location_23, logic_uScriptAct_MoveToLocation_asOffset_23, logic_uScriptAct_MoveToLocation_totalTime_23);
	}

	/// <summary>
	/// Builds the same arguments as Relay_In_23 and passes them to Cancel instead of In.
	/// </summary>
	private void Relay_Cancel_23()
	{
		{
			int index = 0;
			if (local_Current_playable_char_UnityEngine_GameObject_previous != local_Current_playable_char_UnityEngine_GameObject
				|| !m_RegisteredForEvents)
			{
				local_Current_playable_char_UnityEngine_GameObject_previous = local_Current_playable_char_UnityEngine_GameObject;
			}
			if (logic_uScriptAct_MoveToLocation_targetArray_23.Length <= index)
			{
				Array.Resize<GameObject>(ref logic_uScriptAct_MoveToLocation_targetArray_23, index + 1);
			}
			logic_uScriptAct_MoveToLocation_targetArray_23[index++] = local_Current_playable_char_UnityEngine_GameObject;
		}
		logic_uScriptAct_MoveToLocation_location_23 = local_8_UnityEngine_Vector3;
		logic_uScriptAct_MoveToLocation_uScriptAct_MoveToLocation_23.Cancel(logic_uScriptAct_MoveToLocation_targetArray_23, logic_uScriptAct_MoveToLocation_location_23, logic_uScriptAct_MoveToLocation_asOffset_23, logic_uScriptAct_MoveToLocation_totalTime_23);
	}
}
