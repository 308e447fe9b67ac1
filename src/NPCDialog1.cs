/*
 * Opens a dialog when the player taps this NPC, and turns on its collider when the graph is
 * enabled. A simple-tap listener on the owner object starts a chain of relay methods: the picked
 * object must be non-null and the owner itself, and the tap must not be over a UI element. Then a
 * DI container is fetched from the "/_uScript" object and the dialog node gets the character id
 * and localization key from the owner's NPCDialogHelper_Component. SetParent must run before the
 * Unity callbacks, and m_RegisteredForEvents keeps the tap handler from being subscribed twice per
 * enable.
 */
using System;
using DRARITEC.EntitySystem;
using UnityEngine;
using Random = UnityEngine.Random;

[FriendlyName("","")]
[NodePath("Graphs")]
[Serializable]
public class NPCDialog1 : uScriptLogic
{
	/// <summary>
	/// Owner object given to SetParent; every owner connection is copied from it, and
	/// SyncUnityHooks copies it again into any connection that is null.
	/// </summary>
	GameObject parentGameObject;
	uScript_GUI thisScriptsOnGuiListener;
	/// <summary>
	/// True while the tap handler is subscribed: set after Start and OnEnable, cleared by OnDisable
	/// after unbinding. While it is false the sync methods redo every guarded step, so the handler
	/// is bound again on the next enable but not a second time while it stays true.
	/// </summary>
	bool m_RegisteredForEvents = false;

	//externals
	bool local_11_System_Boolean = (bool) false;
	/// <summary>
	/// Object picked by the last tap; null when the tap hit nothing, which ends the chain at the
	/// null check.
	/// </summary>
	GameObject local_6_UnityEngine_GameObject = default(GameObject);
	GameObject local_6_UnityEngine_GameObject_previous = null;
	/// <summary>
	/// Container produced by the GetDiContainer node and passed to the dialog node.
	/// </summary>
	UnityDI.Container local_9_UnityDI_Container = (UnityDI.Container) null;
	/// <summary>
	/// The three owner connections all hold parentGameObject: _0 is read for the helper component,
	/// _10 carries the tap binding and is compared with the picked object, and _13 is the target of
	/// the collider toggle.
	/// </summary>
	GameObject owner_Connection_0 = null;
	GameObject owner_Connection_10 = null;
	GameObject owner_Connection_13 = null;
	GameObject logic_uScriptCon_CompareGameObjects_A_1 = default(GameObject);
	GameObject logic_uScriptCon_CompareGameObjects_B_1 = default(GameObject);
	bool logic_uScriptCon_CompareGameObjects_CompareByTag_1 = (bool) false;
	bool logic_uScriptCon_CompareGameObjects_CompareByName_1 = (bool) false;
	uScriptCon_CompareGameObjects logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_1 = new uScriptCon_CompareGameObjects();
	/// <summary>
	/// ReportNull is passed as true, while CompareByTag and CompareByName stay false.
	/// </summary>
	bool logic_uScriptCon_CompareGameObjects_ReportNull_1 = (bool) true;
	bool logic_uScriptCon_CompareGameObjects_Same_1 = (bool) true;
	bool logic_uScriptCon_CompareGameObjects_Different_1 = (bool) true;
	uScriptCon_IsNull logic_uScriptCon_IsNull_uScriptCon_IsNull_3 = new uScriptCon_IsNull();
	/// <summary>
	/// One-slot target array reused on every tap; Relay_In_3 grows it to length 1 on first use and
	/// then overwrites slot 0.
	/// </summary>
	GameObject[] logic_uScriptCon_IsNull_Target_3 = new GameObject[] {};
	bool logic_uScriptCon_IsNull_IsNull_3 = (bool) true;
	bool logic_uScriptCon_IsNull_IsNotNull_3 = (bool) true;
	/// <summary>
	/// Set in SyncUnityHooks from GameObject.Find("/_uScript"), so only a root-level object of that
	/// name matches; the DI container is looked up from it.
	/// </summary>
	GameObject logic_uScriptAct_GetDiContainer_containerResolver_4 = default(GameObject);
	UnityDI.Container logic_uScriptAct_GetDiContainer_container_4;
	uScriptAct_GetDiContainer logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_4 = new uScriptAct_GetDiContainer( );
	bool logic_uScriptAct_GetDiContainer_Out_4 = true;
	uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_5 = new uScript_GraphEvents();
	RendererEnable logic_RendererEnable_RendererEnable_7 = new RendererEnable();
	/// <summary>
	/// Group value 1 that Relay_In_7 passes to the renderer node when the graph is enabled.
	/// </summary>
	int logic_RendererEnable_UseGroup_7 = (int) 1;
	uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
	UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = new UnityEngine.GameObject[] {};
	/// <summary>
	/// Component name the toggle node acts on for every target in the array.
	/// </summary>
	string[] logic_uScriptAct_ToggleComponent_ComponentName_8 = new string[] {"collider"};
	bool logic_uScriptAct_ToggleComponent_Out_8 = true;
	bool logic_uScriptCon_CompareBool_Bool_12 = (bool) false;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_12 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_12 = true;
	bool logic_uScriptCon_CompareBool_False_12 = true;
	uScriptAct_DialogShow logic_uScriptAct_DialogShow_uScriptAct_DialogShow_14 = new uScriptAct_DialogShow( );
	UnityDI.Container logic_uScriptAct_DialogShow_container_14;
	/// <summary>
	/// The character id and localization key are overwritten from the helper before each call; the
	/// other dialog inputs keep these values, so isManual is false and questId is None.
	/// </summary>
	DRARITEC.EntitySystem.EntityIDs logic_uScriptAct_DialogShow_characterId_14 = DRARITEC.EntitySystem.EntityIDs.None;
	bool logic_uScriptAct_DialogShow_isManual_14 = (bool) false;
	System.String logic_uScriptAct_DialogShow_manualText_14 = "";
	System.String logic_uScriptAct_DialogShow_localizationKey_14 = "";
	DRARITEC.NodeQuestSystem.Quests.QuestIDs logic_uScriptAct_DialogShow_questId_14 = DRARITEC.NodeQuestSystem.Quests.QuestIDs.None;
	bool logic_uScriptAct_DialogShow_Immediate_14 = true;
	/// <summary>
	/// Copies of the last tap's event args; the relay chain reads go_PickedObject and
	/// b_OverUIElement from them.
	/// </summary>
	HedgehogTeam.EasyTouch.Gesture event_UnityEngine_GameObject_g_TargetGesture_2;
	int event_UnityEngine_GameObject_i_FingerIndex_2;
	int event_UnityEngine_GameObject_i_TouchCount_2;
	UnityEngine.Vector2 event_UnityEngine_GameObject_v2_StartPosition_2 = new Vector2( 0f , 0f );
	UnityEngine.Vector3 event_UnityEngine_GameObject_v3_StartPosition_2 = new Vector3( 0f , 0f , 0f );
	UnityEngine.Vector2 event_UnityEngine_GameObject_v2_Position_2 = new Vector2( 0f , 0f );
	UnityEngine.Vector3 event_UnityEngine_GameObject_v3_Position_2 = new Vector3( 0f , 0f , 0f );
	UnityEngine.Vector2 event_UnityEngine_GameObject_v2_DeltaPosition_2 = new Vector2( 0f , 0f );
	UnityEngine.Vector3 event_UnityEngine_GameObject_v3_DeltaPosition_2 = new Vector3( 0f , 0f , 0f );
	float event_UnityEngine_GameObject_f_ActionTime_2;
	float event_UnityEngine_GameObject_f_DeltaTime_2;
	HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection event_UnityEngine_GameObject_etsw_SwipeDirection_2;
	float event_UnityEngine_GameObject_f_SwipeLength_2;
	UnityEngine.Vector2 event_UnityEngine_GameObject_v2_SwipeVector_2 = new Vector2( 0f , 0f );
	UnityEngine.Vector3 event_UnityEngine_GameObject_v3_SwipeVector_2 = new Vector3( 0f , 0f , 0f );
	float event_UnityEngine_GameObject_f_DeltaPinch_2;
	float event_UnityEngine_GameObject_f_TwistAngle_2;
	float event_UnityEngine_GameObject_f_TwoFingerDistance_2;
	UnityEngine.GameObject event_UnityEngine_GameObject_go_PickedObject_2;
	UnityEngine.Camera event_UnityEngine_GameObject_c_PickedCamera_2;
	bool event_UnityEngine_GameObject_b_GUICamera_2;
	bool event_UnityEngine_GameObject_b_IsOverGUI_2;
	UnityEngine.GameObject event_UnityEngine_GameObject_go_PickedUIElement_2;
	float event_UnityEngine_GameObject_f_AltitudeAngle_2;
	float event_UnityEngine_GameObject_f_AzimuthAngle_2;
	float event_UnityEngine_GameObject_f_MaximumPossiblePressure_2;
	float event_UnityEngine_GameObject_f_pressure_2;
	float event_UnityEngine_GameObject_f_Radius_2;
	float event_UnityEngine_GameObject_f_RadiusVariance_2;
	HedgehogTeam.EasyTouch.EasyTouch.EvtType event_UnityEngine_GameObject_et_Type_2;
	bool event_UnityEngine_GameObject_b_OverUIElement_2;
	/// <summary>
	/// Fallback localization key, returned when the owner has no NPCDialogHelper_Component.
	/// </summary>
	string property_LocKey1_Detox_ScriptEditor_Parameter_LocKey1_15 = "";
	/// <summary>
	/// Looks up the helper component on owner_Connection_0 at each call, so edits to the helper
	/// apply on the next tap. With no owner or no helper it returns the stored field instead.
	/// </summary>
	string property_LocKey1_Detox_ScriptEditor_Parameter_LocKey1_15_Get_Refresh( )
	{
		NPCDialogHelper_Component tmp;
		if ( owner_Connection_0 != null )
		{
			tmp = owner_Connection_0.GetComponent<NPCDialogHelper_Component>();
		}
		else
		{
			tmp = null;
		}
		if ( tmp != null )
		{
			return tmp.LocKey1;
		}
		return property_LocKey1_Detox_ScriptEditor_Parameter_LocKey1_15;
	}
	/// <summary>
	/// Copies the stored field into the helper's LocKey1; does nothing when the owner or the helper
	/// is missing.
	/// </summary>
	void property_LocKey1_Detox_ScriptEditor_Parameter_LocKey1_15_Set_Refresh( )
	{
		NPCDialogHelper_Component tmp;
		if ( owner_Connection_0 != null )
		{
			tmp = owner_Connection_0.GetComponent<NPCDialogHelper_Component>();
		}
		else
		{
			tmp = null;
		}
		if ( tmp != null )
		{
			tmp.LocKey1 = property_LocKey1_Detox_ScriptEditor_Parameter_LocKey1_15;
		}
	}
	/// <summary>
	/// Fallback character id; stays EntityIDs.None unless assigned.
	/// </summary>
	DRARITEC.EntitySystem.EntityIDs property_CharID_Detox_ScriptEditor_Parameter_CharID_16 = DRARITEC.EntitySystem.EntityIDs.None;
	/// <summary>
	/// Same lookup as the LocKey1 getter, for CharID. Without a helper the dialog receives
	/// EntityIDs.None.
	/// </summary>
	DRARITEC.EntitySystem.EntityIDs property_CharID_Detox_ScriptEditor_Parameter_CharID_16_Get_Refresh( )
	{
		NPCDialogHelper_Component tmp;
		if ( owner_Connection_0 != null )
		{
			tmp = owner_Connection_0.GetComponent<NPCDialogHelper_Component>();
		}
		else
		{
			tmp = null;
		}
		if ( tmp != null )
		{
			return tmp.CharID;
		}
		return property_CharID_Detox_ScriptEditor_Parameter_CharID_16;
	}
	/// <summary>
	/// Writes the stored id into the helper's CharID when the owner has a helper.
	/// </summary>
	void property_CharID_Detox_ScriptEditor_Parameter_CharID_16_Set_Refresh( )
	{
		NPCDialogHelper_Component tmp;
		if ( owner_Connection_0 != null )
		{
			tmp = owner_Connection_0.GetComponent<NPCDialogHelper_Component>();
		}
		else
		{
			tmp = null;
		}
		if ( tmp != null )
		{
			tmp.CharID = property_CharID_Detox_ScriptEditor_Parameter_CharID_16;
		}
	}

	/// <summary>
	/// Must run before OnEnable and Start: it gives each node the owner and points all three owner
	/// connections at it, and the tap binding in OnEnable needs owner_Connection_10 set.
	/// </summary>
	public override void SetParent(GameObject g) {
		parentGameObject = g;
		logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_1.SetParent(g);
		logic_uScriptCon_IsNull_uScriptCon_IsNull_3.SetParent(g);
		logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_4.SetParent(g);
		logic_uScript_GraphEvents_uScript_GraphEvents_5.SetParent(g);
		logic_RendererEnable_RendererEnable_7.SetParent(g);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_12.SetParent(g);
		logic_uScriptAct_DialogShow_uScriptAct_DialogShow_14.SetParent(g);
		owner_Connection_0 = parentGameObject;
		owner_Connection_10 = parentGameObject;
		owner_Connection_13 = parentGameObject;
	}
	/// <summary>
	/// Subscribes the relay handlers to the node events; OnDestroy removes exactly these
	/// subscriptions.
	/// </summary>
	public void Awake() {
		// script init
		logic_RendererEnable_RendererEnable_7.Awake();

		// event registration
		logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
		logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
		logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
		logic_RendererEnable_RendererEnable_7.Out += new RendererEnable.uScriptEventHandler(RendererEnable_Out_7);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
		logic_uScriptAct_DialogShow_uScriptAct_DialogShow_14.OnDialogEnd += new uScriptAct_DialogShow.uScriptEventHandler(uScriptAct_DialogShow_OnDialogEnd_14);
	}
	/// <summary>
	/// Unity calls OnEnable before Start, so the flag is normally already true here. SyncUnityHooks
	/// then only finds the "/_uScript" object if needed and refills null connections.
	/// </summary>
	public void Start() {
		SyncUnityHooks();
		m_RegisteredForEvents = true;

		// call Start on nodes
		logic_RendererEnable_RendererEnable_7.Start();
	}
	/// <summary>
	/// On the first enable the flag is still false, so RegisterForUnityHooks binds the tap handler.
	/// The graph events node's uScriptEnable event leads through Relay_In_7 to the renderer node,
	/// whose Out turns the collider on.
	/// </summary>
	public void OnEnable() {
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;

		// call OnEnable on nodes
		logic_uScript_GraphEvents_uScript_GraphEvents_5.OnEnable();
		logic_RendererEnable_RendererEnable_7.OnEnable();
	}
	/// <summary>
	/// The nodes are told first, then the tap handler is removed and the flag cleared, so the next
	/// OnEnable subscribes again.
	/// </summary>
	public void OnDisable() {

		// call OnDisable on nodes
		logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDisable();
		logic_RendererEnable_RendererEnable_7.OnDisable();
			UnregisterEventListeners();
			m_RegisteredForEvents = false;
	}
	/// <summary>
	/// SyncEventListeners has no body, so each frame only forwards Update to the renderer node.
	/// </summary>
	public void Update() {
		SyncEventListeners();

		// call Update on nodes
		logic_RendererEnable_RendererEnable_7.Update();
	}
	/// <summary>
	/// Removing with newly built delegates works because delegates for the same method and target
	/// compare equal.
	/// </summary>
	public void OnDestroy() {

		// call OnDestroy on nodes
		logic_uScript_GraphEvents_uScript_GraphEvents_5.OnDestroy();
		logic_RendererEnable_RendererEnable_7.OnDestroy();


		// event un-registration
		logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_5);
		logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_5);
		logic_uScript_GraphEvents_uScript_GraphEvents_5.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_5);
		logic_RendererEnable_RendererEnable_7.Out -= new RendererEnable.uScriptEventHandler(RendererEnable_Out_7);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
		logic_uScriptAct_DialogShow_uScriptAct_DialogShow_14.OnDialogEnd -= new uScriptAct_DialogShow.uScriptEventHandler(uScriptAct_DialogShow_OnDialogEnd_14);
	}
	void SyncEventListeners() {
	}
	/// <summary>
	/// Each step runs when its value is missing, or on every step while the flag is false. A null
	/// tap owner is refilled from parentGameObject and rebound, adding the listener component if
	/// the object lacks one.
	/// </summary>
	void SyncUnityHooks() {
		SyncEventListeners();

		// GameObject Find.
		if ( logic_uScriptAct_GetDiContainer_containerResolver_4 == null
	 || m_RegisteredForEvents == false )
		{
			// Find returns null when no active object matches, and that null is what
			// GetDiContainer later receives.
			logic_uScriptAct_GetDiContainer_containerResolver_4 = (GameObject) GameObject.Find( "/_uScript" );
		}

		// Makes previous equal the current picked object; the same block recurs in several relays.
		if ( local_6_UnityEngine_GameObject_previous != local_6_UnityEngine_GameObject
		 || m_RegisteredForEvents == false )
		{
			local_6_UnityEngine_GameObject_previous = local_6_UnityEngine_GameObject;
		}

		if ( owner_Connection_0 == null
	 || m_RegisteredForEvents == false )
		{
			owner_Connection_0 = parentGameObject;
		}

		if ( owner_Connection_10 == null
	 || m_RegisteredForEvents == false )
		{
			owner_Connection_10 = parentGameObject;
			
			// The binding only happens inside the guard above, so a connection that stays non-null
			// with the flag true is not subscribed again.
			if (owner_Connection_10 != null)
			{
				EasyTouch_On_SimpleTap bindTo = owner_Connection_10.GetComponent<EasyTouch_On_SimpleTap>();
				if ( bindTo == null )
				{
					bindTo = owner_Connection_10.AddComponent<EasyTouch_On_SimpleTap>();
				}
			
				if ( bindTo != null )
				{
					bindTo.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler( Instance_OnSimpleTap_2 );
				}
			}
		}

		if ( owner_Connection_13 == null
	 || m_RegisteredForEvents == false )
		{
			owner_Connection_13 = parentGameObject;
		}
	}
	/// <summary>
	/// Binds only while the flag is false. After the first enable binds here, Start's sync sees a
	/// non-null owner and a true flag and skips binding.
	/// </summary>
	void RegisterForUnityHooks() {
		SyncEventListeners();

		if ( local_6_UnityEngine_GameObject_previous != local_6_UnityEngine_GameObject
		 || m_RegisteredForEvents == false )
		{
			local_6_UnityEngine_GameObject_previous = local_6_UnityEngine_GameObject;
		}
		if ( m_RegisteredForEvents == false
	 && owner_Connection_10 != null )
		{
			EasyTouch_On_SimpleTap bindTo = owner_Connection_10.GetComponent<EasyTouch_On_SimpleTap>();
			if ( bindTo == null )
			{
				bindTo = owner_Connection_10.AddComponent<EasyTouch_On_SimpleTap>();
			}
		
			if ( bindTo != null )
			{
				bindTo.OnSimpleTap += new EasyTouch_On_SimpleTap.uScriptEventHandler( Instance_OnSimpleTap_2 );
			}
		}
	}
	/// <summary>
	/// Unsubscribes from the listener component but leaves the component on the object.
	/// </summary>
	void UnregisterEventListeners() {
		if ( null != owner_Connection_10 )
		{
			EasyTouch_On_SimpleTap bindTo = owner_Connection_10.GetComponent<EasyTouch_On_SimpleTap>();
			if ( null != bindTo )
			{
				bindTo.OnSimpleTap -= new EasyTouch_On_SimpleTap.uScriptEventHandler( Instance_OnSimpleTap_2 );
			}
		}
	}

	/// <summary>
	/// Stores the tap args in fields before relaying, because the relay methods take no parameters
	/// and read these fields.
	/// </summary>
	void Instance_OnSimpleTap_2(object o, EasyTouch_On_SimpleTap.OnSimpleTapEventArgs e)
	{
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
		
		// Example: a tap on this NPC with b_OverUIElement false passes every check and reaches
		// Relay_In_14; a tap on empty space stops at the null check.
		Relay_OnSimpleTap_2();
	}

	void uScript_GraphEvents_uScriptEnable_5(object o, System.EventArgs e)
	{
		Relay_uScriptEnable_5();
	}

	void uScript_GraphEvents_uScriptDisable_5(object o, System.EventArgs e)
	{
		Relay_uScriptDisable_5();
	}

	void uScript_GraphEvents_uScriptDestroy_5(object o, System.EventArgs e)
	{
		Relay_uScriptDestroy_5();
	}

	void RendererEnable_Out_7(object o, RendererEnable.LogicEventArgs e)
	{
		Relay_Out_7();
	}

	void uScriptAct_ToggleComponent_OnOut_8(object o, System.EventArgs e)
	{
		Relay_OnOut_8();
	}

	void uScriptAct_ToggleComponent_OffOut_8(object o, System.EventArgs e)
	{
		Relay_OffOut_8();
	}

	void uScriptAct_ToggleComponent_ToggleOut_8(object o, System.EventArgs e)
	{
		Relay_ToggleOut_8();
	}

	void uScriptAct_DialogShow_OnDialogEnd_14(object o, System.EventArgs e)
	{
		Relay_OnDialogEnd_14();
	}

	/// <summary>
	/// The comparison node checks the picked object against owner_Connection_10, and only a Same
	/// result continues. Tapping a different NPC gives Different, and nothing further runs.
	/// </summary>
	void Relay_In_1()
	{
		if ( local_6_UnityEngine_GameObject_previous != local_6_UnityEngine_GameObject
		 || m_RegisteredForEvents == false )
		{
			local_6_UnityEngine_GameObject_previous = local_6_UnityEngine_GameObject;
		}

		logic_uScriptCon_CompareGameObjects_A_1 = local_6_UnityEngine_GameObject;
		logic_uScriptCon_CompareGameObjects_B_1 = owner_Connection_10;
			
		logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_1.In(logic_uScriptCon_CompareGameObjects_A_1, logic_uScriptCon_CompareGameObjects_B_1, logic_uScriptCon_CompareGameObjects_CompareByTag_1, logic_uScriptCon_CompareGameObjects_CompareByName_1, logic_uScriptCon_CompareGameObjects_ReportNull_1);
		if (logic_uScriptCon_CompareGameObjects_uScriptCon_CompareGameObjects_1.Same)
		{
			Relay_In_12();
		}
	}

	/// <summary>
	/// Puts the picked object and the over-UI flag into the graph variables that the later relays
	/// read.
	/// </summary>
	void Relay_OnSimpleTap_2()
	{
		local_6_UnityEngine_GameObject = event_UnityEngine_GameObject_go_PickedObject_2;
		if ( local_6_UnityEngine_GameObject_previous != local_6_UnityEngine_GameObject
		 || m_RegisteredForEvents == false )
		{
			local_6_UnityEngine_GameObject_previous = local_6_UnityEngine_GameObject;
		}

		local_11_System_Boolean = event_UnityEngine_GameObject_b_OverUIElement_2;
		Relay_In_3();
	}

	/// <summary>
	/// The picked object is wrapped in the one-slot array because the IsNull node takes an array;
	/// only an IsNotNull result continues.
	/// </summary>
	void Relay_In_3()
	{
		int index = 0;
		if ( local_6_UnityEngine_GameObject_previous != local_6_UnityEngine_GameObject
		 || m_RegisteredForEvents == false )
		{
			local_6_UnityEngine_GameObject_previous = local_6_UnityEngine_GameObject;
		}
		if ( logic_uScriptCon_IsNull_Target_3.Length <= index )
		{
			Array.Resize(ref logic_uScriptCon_IsNull_Target_3, index + 1);
		}
		logic_uScriptCon_IsNull_Target_3[index++] = local_6_UnityEngine_GameObject;

			logic_uScriptCon_IsNull_uScriptCon_IsNull_3.In(logic_uScriptCon_IsNull_Target_3);
		if (logic_uScriptCon_IsNull_uScriptCon_IsNull_3.IsNotNull)
		{
			Relay_In_1();
		}
	}

	/// <summary>
	/// The container is stored even when the node's Out is false, but only a true Out goes on to
	/// show the dialog.
	/// </summary>
	void Relay_In_4()
	{
		logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_4.In(logic_uScriptAct_GetDiContainer_containerResolver_4, out logic_uScriptAct_GetDiContainer_container_4);
		local_9_UnityDI_Container = logic_uScriptAct_GetDiContainer_container_4;
		if (logic_uScriptAct_GetDiContainer_uScriptAct_GetDiContainer_4.Out)
		{
			Relay_In_14();
		}
	}

	/// <summary>
	/// Enabling the graph starts the renderer node, whose Out then leads to the collider toggle.
	/// </summary>
	void Relay_uScriptEnable_5()
	{
		Relay_In_7();
	}

	void Relay_uScriptDisable_5()
	{
	}

	void Relay_uScriptDestroy_5()
	{
	}

	/// <summary>
	/// Renderer node finished, so the "collider" component on owner_Connection_13 is turned on.
	/// </summary>
	void Relay_Out_7()
	{
		Relay_TurnOn_8();
	}

	void Relay_In_7()
	{
	logic_RendererEnable_RendererEnable_7.In(logic_RendererEnable_UseGroup_7);
	}

	void Relay_OnOut_8()
	{
	}

	void Relay_OffOut_8()
	{
	}

	void Relay_ToggleOut_8()
	{
	}

	/// <summary>
	/// Fills slot 0 with owner_Connection_13, resizing only the first time, then asks the node to
	/// enable the named component on it.
	/// </summary>
	void Relay_TurnOn_8()
	{
		int index = 0;
		if ( logic_uScriptAct_ToggleComponent_Target_8.Length <= index )
		{
			Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + 1);
		}
		logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_13;

		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
	}

	/// <summary>
	/// Same target fill as Relay_TurnOn_8, but calls the node's TurnOff.
	/// </summary>
	void Relay_TurnOff_8()
	{
		int index = 0;
		if ( logic_uScriptAct_ToggleComponent_Target_8.Length <= index )
		{
			Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + 1);
		}
		logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_13;

		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
	}

	/// <summary>
	/// Same target fill, but calls the node's Toggle.
	/// </summary>
	void Relay_Toggle_8()
	{
		int index = 0;
		if ( logic_uScriptAct_ToggleComponent_Target_8.Length <= index )
		{
			Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + 1);
		}
		logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_13;

		logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
	}

	/// <summary>
	/// Copies the over-UI flag into the CompareBool node. Only the False branch, a tap not over UI,
	/// leads on to fetching the container; a tap over UI stops here.
	/// </summary>
	void Relay_In_12()
	{
	logic_uScriptCon_CompareBool_Bool_12 = local_11_System_Boolean;
	logic_uScriptCon_CompareBool_uScriptCon_CompareBool_12.In(logic_uScriptCon_CompareBool_Bool_12);
		if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_12.False)
		{
			Relay_In_4();
			}
	}

	void Relay_OnDialogEnd_14()
	{
	}

	/// <summary>
	/// The helper values are read at the moment of the tap, so each dialog uses the owner's current
	/// CharID and LocKey1 together with the container fetched just before.
	/// </summary>
	void Relay_In_14()
	{
		logic_uScriptAct_DialogShow_container_14 = local_9_UnityDI_Container;
		logic_uScriptAct_DialogShow_characterId_14 = property_CharID_Detox_ScriptEditor_Parameter_CharID_16_Get_Refresh();
		logic_uScriptAct_DialogShow_localizationKey_14 = property_LocKey1_Detox_ScriptEditor_Parameter_LocKey1_15_Get_Refresh();
		logic_uScriptAct_DialogShow_uScriptAct_DialogShow_14.In(logic_uScriptAct_DialogShow_container_14, logic_uScriptAct_DialogShow_characterId_14, logic_uScriptAct_DialogShow_isManual_14, logic_uScriptAct_DialogShow_manualText_14, logic_uScriptAct_DialogShow_localizationKey_14, logic_uScriptAct_DialogShow_questId_14);
	}

}
