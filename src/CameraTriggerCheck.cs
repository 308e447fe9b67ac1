/*
 * Turns trigger contacts on the owning object into a "CameraModTrigger" custom event. The event
 * fires only when the current player is the owner itself and the entering object is listed in the
 * CameraTriggers array of a CameraTriggersGlobal_Component. When an object enters,
 * Instance_OnEnterTrigger_1 stores it and Relay_OnEnterTrigger_1 asks ExtGetCurrentPlayer for the
 * player. The answer comes back through the Out handler and Relay_In_17, which compares the player
 * with the owner. If they are the same object, Relay_TestIfInList_4 looks for the stored object in
 * the trigger list, and Relay_SendCustomEvent_3 broadcasts it. The lifecycle methods must be
 * driven in Unity order (Awake, SetParent, OnEnable, Start), and m_RegisteredForEvents decides
 * whether hooks are set up again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

[NodePath("Graphs")]
[FriendlyNameAttribute("Untitled", "")]
[System.Serializable]
public class CameraTriggerCheck : uScriptLogic
{
	/// <summary>
	/// False until OnEnable or Start has run, and false again after OnDisable; while false, the
	/// sync methods set up the owner, the instance and the trigger subscriptions again.
	/// </summary>
	private bool m_RegisteredForEvents = false;
	
	/// <summary>
	/// Set only by SetParent; every owner connection is copied from it.
	/// </summary>
	private UnityEngine.GameObject parentGameObject;
	
	
	/// <summary>
	/// Player object last reported by ExtGetCurrentPlayer; Relay_In_17 compares it with the owner.
	/// </summary>
	[NonSerialized]
	private UnityEngine.GameObject local_15_UnityEngine_GameObject = default(UnityEngine.GameObject);


	/// <summary>
	/// Mirrors local_15 each time the value is synced; nothing in this class reads it except those
	/// sync checks.
	/// </summary>
	[NonSerialized]
	private UnityEngine.GameObject local_15_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
	
	
	/// <summary>
	/// Object from the most recent enter or exit event; it is the target of the list test and the
	/// value of the sent event.
	/// </summary>
	[NonSerialized]
	private UnityEngine.GameObject local_5_UnityEngine_GameObject = default(UnityEngine.GameObject);


	[NonSerialized]
	private UnityEngine.GameObject local_5_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);

	private uScript_GUI thisScriptsOnGuiListener;
	

	/// <summary>
	/// Object whose uScript_Trigger_NoStay events are subscribed; OnDisable unsubscribes from it.
	/// </summary>
	[FriendlyNameAttribute("Owner", "The object to which this graph is attached."), SocketStateAttribute(false, false)]
	private UnityEngine.GameObject owner_Connection_0 = default(UnityEngine.GameObject);
	

	/// <summary>
	/// Same parent object, used as side B of the player comparison.
	/// </summary>
	[FriendlyNameAttribute("Owner", "The object to which this graph is attached."), SocketStateAttribute(false, false)]
	private UnityEngine.GameObject owner_Connection_20 = default(UnityEngine.GameObject);
	

	[FriendlyNameAttribute("Event Value"), SocketStateAttribute(false, false)]
	private UnityEngine.GameObject logic_uScriptAct_SendCustomEventGameObject_EventValue_3 = default(UnityEngine.GameObject);
	

	[FriendlyNameAttribute("Event Sender"), SocketStateAttribute(false, false)]
	private UnityEngine.GameObject logic_uScriptAct_SendCustomEventGameObject_EventSender_3 = default(UnityEngine.GameObject);
	
	private uScriptAct_SendCustomEventGameObject logic_uScriptAct_SendCustomEventGameObject_uScriptAct_SendCustomEventGameObject_3 = new uScriptAct_SendCustomEventGameObject( );
	/// <summary>
	/// Name of the custom event sent, with SendGroup.All, when the entering object is in the
	/// trigger list.
	/// </summary>
	private System.String logic_uScriptAct_SendCustomEventGameObject_EventName_3 = "CameraModTrigger";
	private uScriptCustomEvent.SendGroup logic_uScriptAct_SendCustomEventGameObject_sendGroup_3 = uScriptCustomEvent.SendGroup.All;
	private System.Boolean logic_uScriptAct_SendCustomEventGameObject_Out_3 = true;

	[FriendlyNameAttribute("Index"), SocketStateAttribute(false, false)]
	private System.Int32 logic_uScriptAct_IsInListGameObject_Index_4 = (int)0;
	
	private uScriptAct_IsInListGameObject logic_uScriptAct_IsInListGameObject_uScriptAct_IsInListGameObject_4 = new uScriptAct_IsInListGameObject( );
	/// <summary>
	/// Grows to one element on first use, and slot 0 is overwritten on each list test.
	/// </summary>
	private UnityEngine.GameObject[] logic_uScriptAct_IsInListGameObject_Target_4 = new UnityEngine.GameObject[] {};
	/// <summary>
	/// Working copy of the trigger list, resized on each test to match the component's array.
	/// </summary>
	private UnityEngine.GameObject[] logic_uScriptAct_IsInListGameObject_GameObjectList_4 = new UnityEngine.GameObject[] {};
	private System.Boolean logic_uScriptAct_IsInListGameObject_InList_4 = (bool)true;
	private System.Boolean logic_uScriptAct_IsInListGameObject_NotInList_4 = (bool)true;

	[FriendlyNameAttribute("Player Object"), SocketStateAttribute(false, false)]
	private UnityEngine.GameObject logic_ExtGetCurrentPlayer_PlayerObject_7 = default(UnityEngine.GameObject);
	

	[FriendlyNameAttribute("Player ID"), SocketStateAttribute(false, false)]
	private DRARITEC.EntitySystem.EntityIDs logic_ExtGetCurrentPlayer_PlayerID_7 = default(DRARITEC.EntitySystem.EntityIDs);
	
	private ExtGetCurrentPlayer logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7 = new ExtGetCurrentPlayer( );

	[FriendlyNameAttribute("A")]
	[SocketStateAttribute(false, false)]
	[CompoundMemberAttribute(new string[] {"logic_uScriptCon_CompareGameObjects_CompareByTag_17", "logic_uScriptCon_CompareGameObjects_CompareByName_17"})]
	private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_A_17 = default(UnityEngine.GameObject);
	

	[FriendlyNameAttribute("B")]
	[SocketStateAttribute(false, false)]
	[CompoundMemberAttribute(new string[] {"logic_uScriptCon_CompareGameObjects_CompareByTag_17", "logic_uScriptCon_CompareGameObjects_CompareByName_17"})]
	private UnityEngine.GameObject logic_uScriptCon_CompareGameObjects_B_17 = default(UnityEngine.GameObject);

	[FriendlyNameAttribute("Compare By Tag")]
	[SocketStateAttribute(false, false)]
	private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByTag_17 = (bool)false;

	[FriendlyNameAttribute("Compare By Name")]
	[SocketStateAttribute(false, false)]
	private System.Boolean logic_uScriptCon_CompareGameObjects_CompareByName_17 = (bool)false;

	[FriendlyNameAttribute("Report Null")]
	[SocketStateAttribute(false, false)]
	private System.Boolean logic_uScriptCon_CompareGameObjects_ReportNull_17 = (bool)true;
	

	[FriendlyNameAttribute("Same")]
	[Uscript.Internal.uScriptHideAttribute( )]
	private System.Boolean logic_uScriptCon_CompareGameObjects_Same_17 = (bool)true;
	

	[FriendlyNameAttribute("Different")]
	[Uscript.Internal.uScriptHideAttribute( )]
	private System.Boolean logic_uScriptCon_CompareGameObjects_Different_17 = (bool)true;
	
	private uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_17 = new uScriptCon_CompareGameObjects( );

	/* START AUTOGENERATED uScript Design Time Variables - Do not modify directly as it will be overwritten. */
	[FriendlyNameAttribute("Other")]
	[Uscript.Internal.uScriptHide( )]
	private UnityEngine.GameObject event_UnityEngine_GameObject_GameObject_1 = default(UnityEngine.GameObject);
	
	/// <summary>
	/// Local mirror of the component's CameraTriggers array; Relay_TestIfInList_4 replaces it after
	/// each test and pushes it back through the setter.
	/// </summary>
	[FriendlyNameAttribute("CameraTriggers")]
	[SocketStateAttribute(false, true)]
	private UnityEngine.GameObject[] property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6 = new UnityEngine.GameObject[] {};
		
	/// <summary>
	/// GameObject expected to carry CameraTriggersGlobal_Component; SyncUnityHooks fills it from
	/// uScript_MasterComponent.LatestMaster when it is empty.
	/// </summary>
	[FriendlyNameAttribute("CameraTriggersGlobal")]
	[SocketStateAttribute(false, false)]
	private UnityEngine.GameObject property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6 = default(UnityEngine.GameObject);

	[NonSerialized]
	private UnityEngine.GameObject property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous = default(UnityEngine.GameObject);

	/// <summary>
	/// Reads the trigger list from the instance's CameraTriggersGlobal_Component on every call, so
	/// changes made to the component between tests are seen.
	/// </summary>
	private UnityEngine.GameObject[] property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6_Get_Refresh( ) 
	{
		//User notification: This behavior cannot reference different instances of a component for a single instance of a behavior because this is not supported.
		CameraTriggersGlobal_Component getComponent_Instance = null;
		if (null != this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6) 
		{
			getComponent_Instance = this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6.GetComponent< CameraTriggersGlobal_Component >( );
		}
		
		if (null != getComponent_Instance)
		{
			// The List round-trip gives a new array, so resizing or writing the copy does not
			// touch the component's array.
			return new System.Collections.Generic.List< UnityEngine.GameObject >( getComponent_Instance.CameraTriggers ).ToArray( );
		}
		
		// With no instance or no component, the list test gets an empty list and the event is not
		// sent.
		return new UnityEngine.GameObject [] { };
	}
	
	/// <summary>
	/// Writes the local array back to the component as a fresh copy; it does nothing when the
	/// instance or the component is missing.
	/// </summary>
	private void property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6_Set_Refresh( ) 
	{
		//User notification: This behavior cannot reference different instances of a component for a single instance of a behavior because this is not supported.
		CameraTriggersGlobal_Component setComponent_Instance = null;
		if (null != this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6) 
		{
			setComponent_Instance = this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6.GetComponent< CameraTriggersGlobal_Component >( );
		}
		
		if (null != setComponent_Instance)
		{
			setComponent_Instance.CameraTriggers = new System.Collections.Generic.List< UnityEngine.GameObject >( this.property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6 ).ToArray( );
		}
	}
	/* END AUTOGENERATED uScript Design Time Variables. */

	


	private void
	SyncUnityHooks( ) 
	{
		// The instance is replaced by the latest master whenever hooks are not yet registered, so
		// a value assigned earlier is overwritten in that state.
		if (null ==  this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6 || false == this.m_RegisteredForEvents)
		{
			this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6 = uScript_MasterComponent.LatestMaster;
		}
		
		if (this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous != this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6 || false == this.m_RegisteredForEvents)
		{
			this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous = this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6;
		}
		
		this.SyncEventListeners( );
		
		if (this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
		}
		
		if (this.local_15_UnityEngine_GameObject_previous != this.local_15_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_15_UnityEngine_GameObject_previous = this.local_15_UnityEngine_GameObject;
		}
		
		// Subscribes only when the owner is unset or hooks are unregistered. Because OnEnable runs
		// before Start and sets the flag, Start does not add a second subscription once SetParent
		// has set the owner.
		if (this.owner_Connection_0 == null || false == m_RegisteredForEvents)
		{
			this.owner_Connection_0 = parentGameObject;
			
			if (null != this.owner_Connection_0)
			{
				// The trigger component is added on demand, so the owner does not need to be set
				// up with it in advance.
				uScript_Trigger_NoStay component = this.owner_Connection_0.GetComponent<uScript_Trigger_NoStay>( );
				if (null == component) 
				{
					component = this.owner_Connection_0.AddComponent<uScript_Trigger_NoStay>( );
				}
				
				if (null != component) 
				{
					component.OnEnterTrigger += new uScript_Trigger_NoStay.uScriptEventHandler(Instance_OnEnterTrigger_1);
					component.OnExitTrigger += new uScript_Trigger_NoStay.uScriptEventHandler(Instance_OnExitTrigger_1);
				}
			}
		}
		
		if (this.owner_Connection_20 == null || false == m_RegisteredForEvents)
		{
			this.owner_Connection_20 = parentGameObject;
		}
	}
	
	/// <summary>
	/// Called from OnEnable; unlike SyncUnityHooks it does not reset the owner or the instance, and
	/// it relies on SetParent having set owner_Connection_0.
	/// </summary>
	private void
	RegisterForUnityHooks( ) 
	{
		if (this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous != this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6 || false == this.m_RegisteredForEvents)
		{
			this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous = this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6;
		}
		
		this.SyncEventListeners( );
		
		if (this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
		}
		
		if (this.local_15_UnityEngine_GameObject_previous != this.local_15_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_15_UnityEngine_GameObject_previous = this.local_15_UnityEngine_GameObject;
		}
		
		// Subscribes only while unregistered, so each OnDisable/OnEnable cycle leaves exactly one
		// pair of handlers on the trigger component.
		if (false == m_RegisteredForEvents)
		{
			if (null != this.owner_Connection_0)
			{
				uScript_Trigger_NoStay component = this.owner_Connection_0.GetComponent<uScript_Trigger_NoStay>( );
				if (null == component) 
				{
					component = this.owner_Connection_0.AddComponent<uScript_Trigger_NoStay>( );
				}
				
				if (null != component) 
				{
					component.OnEnterTrigger += new uScript_Trigger_NoStay.uScriptEventHandler(Instance_OnEnterTrigger_1);
					component.OnExitTrigger += new uScript_Trigger_NoStay.uScriptEventHandler(Instance_OnExitTrigger_1);
				}
			}
		}
	}
	
	/// <summary>
	/// Only brings the instance's previous value up to date; Update calls it every frame.
	/// </summary>
	private void
	SyncEventListeners( ) 
	{
		if (this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous != this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6 || false == this.m_RegisteredForEvents)
		{
			this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6_previous = this.property_CameraTriggers_Detox_ScriptEditor_Parameter_Instance_6;
		}
	}
	
	/// <summary>
	/// Removing a newly made delegate works because delegates compare equal by target and method.
	/// </summary>
	private void
	UnregisterEventListeners( ) 
	{
		if (null != this.owner_Connection_0)
		{
			uScript_Trigger_NoStay component = this.owner_Connection_0.GetComponent<uScript_Trigger_NoStay>( );
			if (null != component) 
			{
				component.OnEnterTrigger -= new uScript_Trigger_NoStay.uScriptEventHandler(Instance_OnEnterTrigger_1);
				component.OnExitTrigger -= new uScript_Trigger_NoStay.uScriptEventHandler(Instance_OnExitTrigger_1);
			}
		}
	}

	/// <summary>
	/// Must run before OnEnable; the component calls it in Awake. The parent is passed to every
	/// logic node, and both owner connections are set.
	/// </summary>
	public override void SetParent(GameObject g) 
	{
		this.parentGameObject = g;
		logic_uScriptAct_SendCustomEventGameObject_uScriptAct_SendCustomEventGameObject_3.SetParent(g);
		logic_uScriptAct_IsInListGameObject_uScriptAct_IsInListGameObject_4.SetParent(g);
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.SetParent(g);
		logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_17.SetParent(g);
		this.owner_Connection_0 = parentGameObject;
		this.owner_Connection_20 = parentGameObject;
	}
	/// <summary>
	/// Subscribes to the player lookup once; OnDestroy removes the subscription.
	/// </summary>
	public void Awake()
	{
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.Awake();
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.Out += ExtGetCurrentPlayer_Out_7;
	}
	
	/// <summary>
	/// The sync runs while the flag still holds the value left by OnEnable, and the flag is then
	/// set true.
	/// </summary>
	public void Start()
	{
		this.SyncUnityHooks();
		this.m_RegisteredForEvents = true;
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.Start();
	}
	
	public void OnEnable()
	{
		this.RegisterForUnityHooks();
		this.m_RegisteredForEvents = true;
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.OnEnable();
	}
	
	/// <summary>
	/// The player node is disabled first, then the trigger handlers are detached, and the flag is
	/// cleared so OnEnable subscribes again.
	/// </summary>
	public void OnDisable()
	{
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.OnDisable();
		this.UnregisterEventListeners();
		this.m_RegisteredForEvents = false;
	}
	
	/// <summary>
	/// Each frame the player node also gets its Update.
	/// </summary>
	public void Update()
	{
		this.SyncEventListeners();
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.Update();
	}
	
	public void OnDestroy()
	{
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.OnDestroy();
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.Out -= ExtGetCurrentPlayer_Out_7;
	}
	
	/// <summary>
	/// Stores the entering object before relaying, because the relay chain reads it from the field.
	/// </summary>
	private void Instance_OnEnterTrigger_1(System.Object o, uScript_Trigger_NoStay.TriggerEventArgs e)
	{
		this.event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
		
		Relay_OnEnterTrigger_1();
	}
	
	/// <summary>
	/// Exit uses the same field as enter, so an exit replaces the object that a later list test
	/// would use.
	/// </summary>
	private void Instance_OnExitTrigger_1(System.Object o, uScript_Trigger_NoStay.TriggerEventArgs e)
	{
		this.event_UnityEngine_GameObject_GameObject_1 = e.GameObject;
		
		Relay_OnExitTrigger_1();
	}

	/// <summary>
	/// Player results reach the graph only through this handler; it stores the player object and
	/// then continues to the owner comparison.
	/// </summary>
	private void ExtGetCurrentPlayer_Out_7(object o, ExtGetCurrentPlayer.LogicEventArgs e)
	{
		logic_ExtGetCurrentPlayer_PlayerObject_7 = e.PlayerObject;
		logic_ExtGetCurrentPlayer_PlayerID_7 = e.PlayerID;
		this.local_15_UnityEngine_GameObject = logic_ExtGetCurrentPlayer_PlayerObject_7;
		if (this.local_15_UnityEngine_GameObject_previous != this.local_15_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_15_UnityEngine_GameObject_previous = this.local_15_UnityEngine_GameObject;
		}
		
		Relay_Out_7();
	}

	/// <summary>
	/// Records the entering object, then asks for the current player; the rest of the chain
	/// continues from ExtGetCurrentPlayer_Out_7.
	/// </summary>
	private void Relay_OnEnterTrigger_1()
	{
		this.local_5_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_1;
		if (this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
		}
		Relay_In_7();
	}

	/// <summary>
	/// Only records the exiting object; no test or event follows.
	/// </summary>
	private void Relay_OnExitTrigger_1()
	{
		this.local_5_UnityEngine_GameObject = event_UnityEngine_GameObject_GameObject_1;
		if (this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
		}
	}

	/// <summary>
	/// Sends the stored object as the event value; the sender field is passed as it stands.
	/// </summary>
	private void Relay_SendCustomEvent_3()
	{
		if (this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
		}
		logic_uScriptAct_SendCustomEventGameObject_EventValue_3 = this.local_5_UnityEngine_GameObject;
		logic_uScriptAct_SendCustomEventGameObject_uScriptAct_SendCustomEventGameObject_3.SendCustomEvent( logic_uScriptAct_SendCustomEventGameObject_EventName_3, logic_uScriptAct_SendCustomEventGameObject_EventValue_3, logic_uScriptAct_SendCustomEventGameObject_sendGroup_3, logic_uScriptAct_SendCustomEventGameObject_EventSender_3);
	}

	/// <summary>
	/// Builds a one-object target and a fresh copy of the trigger list, tests membership, then
	/// writes the list back. Example: with 3 triggers the list becomes length 3, and if the stored
	/// object is one of them InList is true and the event is sent.
	/// </summary>
	private void Relay_TestIfInList_4()
	{
		int i = 0;
		if (this.local_5_UnityEngine_GameObject_previous != this.local_5_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_5_UnityEngine_GameObject_previous = this.local_5_UnityEngine_GameObject;
		}
		// Only an empty array is resized; after that the single slot is reused.
		if (0 == logic_uScriptAct_IsInListGameObject_Target_4.Length)
		{
			Array.Resize< UnityEngine.GameObject >( ref logic_uScriptAct_IsInListGameObject_Target_4, i + 1);
		}
		logic_uScriptAct_IsInListGameObject_Target_4[i++] = this.local_5_UnityEngine_GameObject;
		int ia = 0;
		System.Array __gameObjects;
		__gameObjects = this.property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6_Get_Refresh( );
		// Resizes when the count changes. Example: a length-3 array becomes length 2 when the
		// component now holds 2 triggers, and the copy then fills it exactly.
		if (logic_uScriptAct_IsInListGameObject_GameObjectList_4.Length != ia + __gameObjects.Length)
		{
			Array.Resize< UnityEngine.GameObject >( ref logic_uScriptAct_IsInListGameObject_GameObjectList_4, ia + __gameObjects.Length );
		}
		Array.Copy(__gameObjects, 0, logic_uScriptAct_IsInListGameObject_GameObjectList_4, ia, __gameObjects.Length);
		ia += __gameObjects.Length;
		logic_uScriptAct_IsInListGameObject_uScriptAct_IsInListGameObject_4.TestIfInList( logic_uScriptAct_IsInListGameObject_Target_4, ref logic_uScriptAct_IsInListGameObject_GameObjectList_4, out logic_uScriptAct_IsInListGameObject_Index_4 );
		
		// TestIfInList takes the list by ref, so whatever it leaves there is stored and pushed to
		// the component.
		property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6 = logic_uScriptAct_IsInListGameObject_GameObjectList_4;
		property_CameraTriggers_Detox_ScriptEditor_Parameter_CameraTriggers_6_Set_Refresh( );
		bool test = logic_uScriptAct_IsInListGameObject_uScriptAct_IsInListGameObject_4.InList;
		if ( test ) 
		{
			Relay_SendCustomEvent_3();
		}
	}

	/// <summary>
	/// Once the player is known, it goes on to the owner comparison.
	/// </summary>
	private void Relay_Out_7()
	{
		Relay_In_17();
	}

	/// <summary>
	/// Starts the player lookup; the result arrives asynchronously through the Out event, not as a
	/// return value.
	/// </summary>
	private void Relay_In_7()
	{
		logic_ExtGetCurrentPlayer_ExtGetCurrentPlayer_7.In();
	}

	/// <summary>
	/// Compares the player (A) with the owner (B), using the fields' settings: both compare-by
	/// flags false and ReportNull true. Only a Same result goes on to the list test.
	/// </summary>
	private void Relay_In_17()
	{
		if (this.local_15_UnityEngine_GameObject_previous != this.local_15_UnityEngine_GameObject || false == this.m_RegisteredForEvents)
		{
			this.local_15_UnityEngine_GameObject_previous = this.local_15_UnityEngine_GameObject;
		}
		logic_uScriptCon_CompareGameObjects_A_17 = this.local_15_UnityEngine_GameObject;
		logic_uScriptCon_CompareGameObjects_B_17 = owner_Connection_20;
		logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_17.In(logic_uScriptCon_CompareGameObjects_A_17, logic_uScriptCon_CompareGameObjects_B_17, logic_uScriptCon_CompareGameObjects_CompareByTag_17, logic_uScriptCon_CompareGameObjects_CompareByName_17, logic_uScriptCon_CompareGameObjects_ReportNull_17);
		bool test = logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_17.Same;
		if ( test ) 
		{
			Relay_TestIfInList_4();
		}
	}
}
