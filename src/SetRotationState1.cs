/*
 * Runs a uScript graph that turns a Slave object toward a stored rotation when the parent entity
 * enters a state. A state-start event on the parent sets off a chain of calls. It reads the
 * Rotations array from the SetRotationHelper_Component, picks one entry, reads the Slave's current
 * rotation as the start value, builds an end quaternion from the picked Vector3's components and
 * begins a quaternion interpolation. Each frame, Update keeps advancing the interpolator while its
 * Driven flag is set and writes each current value to the Slave. When the interpolator reports
 * Finished, it calls EntityStateFinished on the parent. Data moves between steps only through the
 * local_ fields, so each relay depends on the one before it having filled its inputs.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem;

	
	/// <summary>
	/// Holds the graph's state and relays. Unity callbacks reach it only through
	/// SetRotationState1_Component, whose Awake calls SetParent before OnEnable and Start try to
	/// subscribe to the entity event.
	/// </summary>
	[System.Serializable]
	[NodePath("Graphs")]
	[FriendlyNameAttribute("Untitled","")]
	public class SetRotationState1 : uScriptLogic {
		
		// externally assigned in editor and never again modified (allows caching unity.component requests).
		private UnityEngine.GameObject parentGameObject;
		private uScript_GUI thisScriptsOnGuiListener;
		/// <summary>
		/// Set true by OnEnable and Start and false by OnDisable. While it is false, SyncUnityHooks
		/// rebinds both owner connections and RegisterForUnityHooks subscribes the state-start
		/// handler again.
		/// </summary>
		private bool m_RegisteredForEvents = false;
		/// <summary>
		/// Euler components split from the picked Vector3 by Relay_In_9: local_6 holds X, local_4
		/// holds Y and local_7 holds Z. Relay_In_8 passes them back in that same X, Y, Z order.
		/// </summary>
		float local_4_System_Single = (float)0;
		float local_6_System_Single = (float)0;
		float local_7_System_Single = (float)0;
		/// <summary>
		/// Both owner connections point at the parent game object. Connection 3 carries the
		/// state-start listener and the Rotations lookup; connection 18 carries the Slave lookup
		/// and the finished report.
		/// </summary>
		UnityEngine.GameObject owner_Connection_3 = default(UnityEngine.GameObject);
		UnityEngine.GameObject owner_Connection_18 = default(UnityEngine.GameObject);

		/// <summary>
		/// local_14 is the Vector3 picked from Rotations. local_15 is the interpolator's current
		/// rotation, which Relay_In_16 applies to the Slave.
		/// </summary>
		UnityEngine.Vector3 local_14_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0, (float)0, (float)0 );
		UnityEngine.Quaternion local_15_UnityEngine_Quaternion = new UnityEngine.Quaternion( (float)0, (float)0, (float)0, (float)0 );
		/// <summary>
		/// local_2 is the start rotation read from the Slave, and local_5 is the end rotation built
		/// from local_14. Every call into the interpolator reads both.
		/// </summary>
		UnityEngine.Quaternion local_2_UnityEngine_Quaternion = new UnityEngine.Quaternion( (float)0, (float)0, (float)0, (float)0 );
		UnityEngine.Quaternion local_5_UnityEngine_Quaternion = new UnityEngine.Quaternion( (float)0, (float)0, (float)0, (float)0 );
		uScriptAct_InterpolateQuaternionLinearSmooth logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0 = new uScriptAct_InterpolateQuaternionLinearSmooth( );
		uScript_Lerper.LoopType logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0 = default(global::uScript_Lerper.LoopType);
		UnityEngine.Quaternion logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = new UnityEngine.Quaternion( );
		UnityEngine.Quaternion logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = new UnityEngine.Quaternion( );
		/// <summary>
		/// Duration, loop type, loop delay, smoothing and loop count never change here and go
		/// unaltered into Begin, Stop and Resume. What they mean is decided by
		/// uScriptAct_InterpolateQuaternionLinearSmooth.
		/// </summary>
		System.Single logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0 = (float)2;
		float logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0 = (float)0;
		bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0 = (bool)true;
		int logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0 = (int)-1;
		UnityEngine.Quaternion logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
		bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Started_0 = true;
		bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Stopped_0 = true;
		bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = true;
		bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = true;
		/// <summary>
		/// Starts false, so Update does nothing until Relay_Begin_0, Relay_Stop_0 or Relay_Resume_0
		/// sets it. After that, Relay_Driven_0 replaces it with the interpolator's Driven result
		/// every frame.
		/// </summary>
		bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = default(bool);
		uScriptAct_GetPositionAndRotation logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1 = new uScriptAct_GetPositionAndRotation( );
		UnityEngine.GameObject logic_uScriptAct_GetPositionAndRotation_Target_1 = default(UnityEngine.GameObject);
		/// <summary>
		/// GetLocal stays false when reading the Slave. The setter's CoordinateSystem is
		/// default(Space), which is Space.World.
		/// </summary>
		bool logic_uScriptAct_GetPositionAndRotation_GetLocal_1 = (bool)false;
		UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Position_1;
		UnityEngine.Quaternion logic_uScriptAct_GetPositionAndRotation_Rotation_1;
		UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_EulerAngles_1;
		UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Forward_1;
		UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Up_1;
		UnityEngine.Vector3 logic_uScriptAct_GetPositionAndRotation_Right_1;
		bool logic_uScriptAct_GetPositionAndRotation_Out_1 = true;
		uScriptAct_QuaternionEuler logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8 = new uScriptAct_QuaternionEuler( );
		System.Single logic_uScriptAct_QuaternionEuler_x_8 = (float)0;
		System.Single logic_uScriptAct_QuaternionEuler_y_8 = (float)0;
		System.Single logic_uScriptAct_QuaternionEuler_z_8 = (float)0;
		UnityEngine.Quaternion logic_uScriptAct_QuaternionEuler_result_8;
		bool logic_uScriptAct_QuaternionEuler_Out_8 = true;
		uScriptAct_GetComponentsVector3 logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9 = new uScriptAct_GetComponentsVector3( );
		UnityEngine.Vector3 logic_uScriptAct_GetComponentsVector3_InputVector3_9 = default(UnityEngine.Vector3);
		System.Single logic_uScriptAct_GetComponentsVector3_X_9;
		System.Single logic_uScriptAct_GetComponentsVector3_Y_9;
		System.Single logic_uScriptAct_GetComponentsVector3_Z_9;
		bool logic_uScriptAct_GetComponentsVector3_Out_9 = true;
		uScriptAct_EntityStateFinished logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_11 = new uScriptAct_EntityStateFinished( );
		UnityEngine.GameObject logic_uScriptAct_EntityStateFinished_gameObject_11 = default(UnityEngine.GameObject);
		bool logic_uScriptAct_EntityStateFinished_Out_11 = true;
		uScriptAct_AccessListVector3 logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12 = new uScriptAct_AccessListVector3( );
		UnityEngine.Vector3[] logic_uScriptAct_AccessListVector3_List_12 = new UnityEngine.Vector3[]{};
		/// <summary>
		/// The same fixed index goes to First, Last, Random and AtIndex. Which entry it selects is
		/// decided by uScriptAct_AccessListVector3.
		/// </summary>
		System.Int32 logic_uScriptAct_AccessListVector3_Index_12 = (int)1;
		UnityEngine.Vector3 logic_uScriptAct_AccessListVector3_Value_12;
		bool logic_uScriptAct_AccessListVector3_Out_12 = true;
		uScriptAct_SetGameObjectRotationQ logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_16 = new uScriptAct_SetGameObjectRotationQ( );
		/// <summary>
		/// Starts empty. Relay_In_16 grows it to one slot on first use and then refills slot 0 with
		/// the current Slave each time.
		/// </summary>
		UnityEngine.GameObject[] logic_uScriptAct_SetGameObjectRotationQ_Target_16 = new UnityEngine.GameObject[]{};
		UnityEngine.Quaternion logic_uScriptAct_SetGameObjectRotationQ_Rotation_16 = default(UnityEngine.Quaternion);
		UnityEngine.Space logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_16 = default(UnityEngine.Space);
		bool logic_uScriptAct_SetGameObjectRotationQ_AsOffset_16 = (bool)false;
		bool logic_uScriptAct_SetGameObjectRotationQ_Out_16 = true;
		UnityEngine.Vector3[] property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13 = new UnityEngine.Vector3[]{};


		public SetRotationState1()
		{
		}
		/// <summary>
		/// Reads Rotations from the SetRotationHelper_Component on owner_Connection_3 and returns a
		/// fresh copy built through a List, so writes to the returned array never reach the
		/// helper's array. If the owner is null or has no helper, it returns an empty array, and
		/// the graph's list becomes empty.
		/// </summary>
		private UnityEngine.Vector3[] property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh()
		{ 
			// SetRotationHelper_Component scriptInstance = ref owner_Connection_3
			SetRotationHelper_Component m_scriptInstance = null;
          
			if (null != owner_Connection_3)
			{
				m_scriptInstance = owner_Connection_3.GetComponent<SetRotationHelper_Component>();
			}
			// if and only if object contains instance of scriptINstance, we will get the object and return it, if script doesn't exist, grab the existing object or nothing
			if (null != m_scriptInstance) { 
				return new List<UnityEngine.Vector3>(m_scriptInstance.Rotations).ToArray(); 
			} 
     	
			return new UnityEngine.Vector3[]{};
        }
		/// <summary>
		/// Writes a copy of the Rotations field into the helper on owner_Connection_3. Nothing is
		/// written when the owner is null or has no helper.
		/// </summary>
		private void property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Set_Refresh()
		{ 
			// SetRotationHelper_Component scriptInstance = ref owner_Connection_3
			SetRotationHelper_Component m_scriptInstance = null;
          
			if (null != owner_Connection_3)
			{
				m_scriptInstance = owner_Connection_3.GetComponent<SetRotationHelper_Component>();
			}
			// if and only if object contains instance of scriptINstance, we will get the object and return it, if script doesn't exist, grab the existing object or nothing
			if (null != m_scriptInstance) { 
				m_scriptInstance.Rotations = new List<UnityEngine.Vector3>(property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13).ToArray();;
			}     
      	}

		UnityEngine.GameObject property_Slave_Detox_ScriptEditor_Parameter_Slave_17 = default(UnityEngine.GameObject);
		UnityEngine.GameObject property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous;
		/// <summary>
		/// Returns the helper's Slave from owner_Connection_18, or null when the owner or helper is
		/// missing. The helper is looked up on every call, so a Slave changed at runtime is used by
		/// the next relay that reads it.
		/// </summary>
		private UnityEngine.GameObject property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh()
		{ 
			// SetRotationHelper_Component scriptInstance = ref owner_Connection_18
			SetRotationHelper_Component m_scriptInstance = null;
          
			if (null != owner_Connection_18)
			{
				m_scriptInstance = owner_Connection_18.GetComponent<SetRotationHelper_Component>();
			}
			// if and only if object contains instance of scriptINstance, we will get the object and return it, if script doesn't exist, grab the existing object or nothing
			if (null != m_scriptInstance) { 
				return m_scriptInstance.Slave; 
			} 
     	
			return default(UnityEngine.GameObject);
        }
		/// <summary>
		/// Pushes the Slave field into the helper on owner_Connection_18, and does nothing if the
		/// owner or helper is missing.
		/// </summary>
		private void property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Set_Refresh()
		{ 
			// SetRotationHelper_Component scriptInstance = ref owner_Connection_18
			SetRotationHelper_Component m_scriptInstance = null;
          
			if (null != owner_Connection_18)
			{
				m_scriptInstance = owner_Connection_18.GetComponent<SetRotationHelper_Component>();
			}
			// if and only if object contains instance of scriptINstance, we will get the object and return it, if script doesn't exist, grab the existing object or nothing
			if (null != m_scriptInstance) { 
				m_scriptInstance.Slave = property_Slave_Detox_ScriptEditor_Parameter_Slave_17;
			}     
      	}

		
		/// <summary>
		/// Called from Start. It rebinds each owner connection to the parent when that connection
		/// is null or the graph is not registered. Only connection 3 also gets the state-start
		/// handler. In Unity's Awake, OnEnable, Start order, OnEnable has already registered, so
		/// both tests here find the connections set and the flag true, and both branches are
		/// skipped.
		/// </summary>
		void SyncUnityHooks()
		{ 

			SyncEventListeners();
            
			if (null == owner_Connection_3 || !m_RegisteredForEvents) { 
				owner_Connection_3 = parentGameObject;

				if (null != owner_Connection_3)
				{
					// Looks up the listener first and adds one only if none exists, so the parent
					// gains a uScript_EntityStateStart when it lacked one.
					uScript_EntityStateStart entityListener = owner_Connection_3.GetComponent<uScript_EntityStateStart>();
					if(null == entityListener) {
					  entityListener = owner_Connection_3.AddComponent<uScript_EntityStateStart>();
					}
					if(null != entityListener) {					
					  entityListener.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_10);
					}
				} 
			} 
         
			// Connection 18 is only rebound, because no event hangs on it.
			if (null == owner_Connection_18 || !m_RegisteredForEvents) { 
				owner_Connection_18 = parentGameObject;
			} 
         
		}

		/// <summary>
		/// Called from OnEnable. It subscribes the handler only while not registered, so each
		/// re-enable after OnDisable adds exactly one subscription to match the one removed there.
		/// It does not rebind owner_Connection_3; it uses the value SetParent stored during Awake.
		/// </summary>
		void RegisterForUnityHooks()
		{
			SyncEventListeners();
			if (!m_RegisteredForEvents) {
				if (null != owner_Connection_3)
				{
					uScript_EntityStateStart entityListener = owner_Connection_3.GetComponent<uScript_EntityStateStart>();
					if(null == entityListener) {
					  entityListener = owner_Connection_3.AddComponent<uScript_EntityStateStart>();
					}
					if(null != entityListener) {					
					  entityListener.OnStateStart += new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_10);
					}
				}
			}
		}

		void SyncEventListeners()
		{
		}

		/// <summary>
		/// Removes the handler using a new delegate. C# delegate equality compares target and
		/// method, so this matches the delegate added at registration. Does nothing if the owner or
		/// listener is missing.
		/// </summary>
		void UnregisterEventListeners()
		{

			if (null != owner_Connection_3)
			{
				uScript_EntityStateStart entityListener = owner_Connection_3.GetComponent<uScript_EntityStateStart>();
				if(null != entityListener) {
				  entityListener.OnStateStart -= new uScript_EntityStateStart.uScriptEventHandler(Instance_OnStateStart_10);
				}
			}
		}

		/// <summary>
		/// Hands the parent to each of the seven action nodes and points both owner connections at
		/// it. This must happen before OnEnable, or RegisterForUnityHooks has no object to
		/// subscribe on.
		/// </summary>
		public override void SetParent(UnityEngine.GameObject g)
		{
			parentGameObject = g;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.SetParent(g);
			logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.SetParent(g);
			logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8.SetParent(g);
			logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9.SetParent(g);
			logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_11.SetParent(g);
			logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.SetParent(g);
			logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_16.SetParent(g);
			owner_Connection_3 = parentGameObject;
			owner_Connection_18 = parentGameObject;
			
		}
		public void Awake()
		{
		}
		/// <summary>
		/// The flag is set after SyncUnityHooks, so that method's not-registered branch can still
		/// run if OnEnable did not register first.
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
		/// Unsubscribes and clears the flag. State starts raised while disabled do not reach the
		/// graph, and the next OnEnable subscribes again.
		/// </summary>
		public void OnDisable()
		{
			UnregisterEventListeners();
			m_RegisteredForEvents = false;
		}
		/// <summary>
		/// Polls the interpolator only while the Driven flag is true. Once Relay_Driven_0 stores
		/// false, polling stops until the next Begin.
		/// </summary>
		public void Update()
		{
			SyncEventListeners();
			if (logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0)
			{
				Relay_Driven_0();
			}
		}
		public void OnDestroy()
		{
		}
		/// <summary>
		/// Entry point of the whole chain. A state start on the parent runs list access, rotation
		/// read, Euler split, quaternion build and Begin, all in one call stack.
		/// </summary>
		void Instance_OnStateStart_10(object o, EntityEventArgs e)
		{
			Relay_OnStateStart_10();
		}


		/// <summary>
		/// Starts interpolating from local_2 to local_5 and sets the Driven flag so Update keeps
		/// advancing it. One call can report both Interpolating and Finished. Relay_In_16 runs
		/// first, so the latest rotation reaches the Slave before EntityStateFinished is sent.
		/// </summary>
		void Relay_Begin_0()
		{
				// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
			// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Begin( logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0, (global::uScript_Lerper.LoopType)logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0, out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = true;
			// Relay_In_16 reads the current value from local_15, so this copy must come before
			// that relay runs.
			local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
			bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
			bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
			if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0)
			{
				Relay_In_16();
			}
			if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0)
			{
				Relay_In_11();
			}
		}

		/// <summary>
		/// Takes the same inputs as Relay_Begin_0 but calls Stop. It also sets the Driven flag and
		/// forwards Interpolating and Finished to the same two relays.
		/// </summary>
		void Relay_Stop_0()
		{
				// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
			// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Stop( logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0, (global::uScript_Lerper.LoopType)logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0, out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = true;
			local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
			bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
			bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
			if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0)
			{
				Relay_In_16();
			}
			if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0)
			{
				Relay_In_11();
			}
		}

		/// <summary>
		/// Same as Relay_Stop_0 but calls Resume, with the same inputs, the same flag setting and
		/// the same forwarding of outputs.
		/// </summary>
		void Relay_Resume_0()
		{
				// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
			// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Resume( logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_time_0, (global::uScript_Lerper.LoopType)logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopType_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopDelay_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_smooth_0, logic_uScriptAct_InterpolateQuaternionLinearSmooth_loopCount_0, out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = true;
			local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
			bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
			bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
			if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0)
			{
				Relay_In_16();
			}
			if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0)
			{
				Relay_In_11();
			}
		}

		/// <summary>
		/// Called each frame by Update. The start and end fields are refreshed, but Driven takes
		/// only the out value. Its bool result becomes the flag. When it is false, the current
		/// value and both outputs are skipped, and Update stops calling here.
		/// </summary>
		void Relay_Driven_0()
		{
				// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_startValue_0 = local_2_UnityEngine_Quaternion;
			// setting data on input link owner;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_endValue_0 = local_5_UnityEngine_Quaternion;
			logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Driven( out logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0 );
			if (logic_uScriptAct_InterpolateQuaternionLinearSmooth_Driven_0) {
				local_15_UnityEngine_Quaternion = logic_uScriptAct_InterpolateQuaternionLinearSmooth_currentValue_0;
				bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Interpolating;
				bool logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0 = logic_uScriptAct_InterpolateQuaternionLinearSmooth_uScriptAct_InterpolateQuaternionLinearSmooth_0.Finished;
				if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Interpolating_0)
				{
					Relay_In_16();
				}
				if(logic_uScriptAct_InterpolateQuaternionLinearSmooth_Finished_0)
				{
					Relay_In_11();
				}
			}
		}

		/// <summary>
		/// Stores the Slave's rotation in local_2 as the start value, then continues to Relay_In_9.
		/// The Slave is read through the helper again just before the call, so a null Slave from a
		/// missing helper is passed on as null.
		/// </summary>
		void Relay_In_1()
		{
			property_Slave_Detox_ScriptEditor_Parameter_Slave_17 = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
			if((property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous != property_Slave_Detox_ScriptEditor_Parameter_Slave_17) || !m_RegisteredForEvents)
			{
				property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous = property_Slave_Detox_ScriptEditor_Parameter_Slave_17;
			}
				// setting data on input link owner;
			logic_uScriptAct_GetPositionAndRotation_Target_1 = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
			logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.In( logic_uScriptAct_GetPositionAndRotation_Target_1, logic_uScriptAct_GetPositionAndRotation_GetLocal_1, out logic_uScriptAct_GetPositionAndRotation_Position_1, out logic_uScriptAct_GetPositionAndRotation_Rotation_1, out logic_uScriptAct_GetPositionAndRotation_EulerAngles_1, out logic_uScriptAct_GetPositionAndRotation_Forward_1, out logic_uScriptAct_GetPositionAndRotation_Up_1, out logic_uScriptAct_GetPositionAndRotation_Right_1 );
			local_2_UnityEngine_Quaternion = logic_uScriptAct_GetPositionAndRotation_Rotation_1;
			bool logic_uScriptAct_GetPositionAndRotation_Out_1 = logic_uScriptAct_GetPositionAndRotation_uScriptAct_GetPositionAndRotation_1.Out;
			if(logic_uScriptAct_GetPositionAndRotation_Out_1)
			{
				Relay_In_9();
			}
		}

		/// <summary>
		/// Builds the end quaternion from the three Euler components and starts the interpolation.
		/// For example, a picked Vector3 of (0, 90, 0) passes x 0, y 90 and z 0, and the result
		/// becomes local_5.
		/// </summary>
		void Relay_In_8()
		{
				// setting data on input link owner;
			logic_uScriptAct_QuaternionEuler_x_8 = local_6_System_Single;
			// setting data on input link owner;
			logic_uScriptAct_QuaternionEuler_y_8 = local_4_System_Single;
			// setting data on input link owner;
			logic_uScriptAct_QuaternionEuler_z_8 = local_7_System_Single;
			logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8.In( logic_uScriptAct_QuaternionEuler_x_8, logic_uScriptAct_QuaternionEuler_y_8, logic_uScriptAct_QuaternionEuler_z_8, out logic_uScriptAct_QuaternionEuler_result_8 );
			local_5_UnityEngine_Quaternion = logic_uScriptAct_QuaternionEuler_result_8;
			bool logic_uScriptAct_QuaternionEuler_Out_8 = logic_uScriptAct_QuaternionEuler_uScriptAct_QuaternionEuler_8.Out;
			if(logic_uScriptAct_QuaternionEuler_Out_8)
			{
				Relay_Begin_0();
			}
		}

		/// <summary>
		/// Splits local_14 into X, Y and Z. It is reached only through Relay_In_1 after a list
		/// access, so local_14 already holds the picked entry.
		/// </summary>
		void Relay_In_9()
		{
				// setting data on input link owner;
			logic_uScriptAct_GetComponentsVector3_InputVector3_9 = local_14_UnityEngine_Vector3;
			logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9.In( logic_uScriptAct_GetComponentsVector3_InputVector3_9, out logic_uScriptAct_GetComponentsVector3_X_9, out logic_uScriptAct_GetComponentsVector3_Y_9, out logic_uScriptAct_GetComponentsVector3_Z_9 );
			local_6_System_Single = logic_uScriptAct_GetComponentsVector3_X_9;
			local_4_System_Single = logic_uScriptAct_GetComponentsVector3_Y_9;
			local_7_System_Single = logic_uScriptAct_GetComponentsVector3_Z_9;
			bool logic_uScriptAct_GetComponentsVector3_Out_9 = logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_9.Out;
			if(logic_uScriptAct_GetComponentsVector3_Out_9)
			{
				Relay_In_8();
			}
		}

		/// <summary>
		/// The state-start event always picks its entry through AtIndex.
		/// </summary>
		void Relay_OnStateStart_10()
		{
			Relay_AtIndex_12();
		}

		/// <summary>
		/// Passes owner_Connection_18, which is the parent game object, to EntityStateFinished.
		/// This runs whenever the interpolator reports Finished.
		/// </summary>
		void Relay_In_11()
		{
				// setting data on input link owner;
			logic_uScriptAct_EntityStateFinished_gameObject_11 = owner_Connection_18;
			logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_11.In( logic_uScriptAct_EntityStateFinished_gameObject_11 );
		}

		/// <summary>
		/// Each list access first mirrors Rotations into the cached list array. It resizes only
		/// when the lengths differ, then copies every element. For example, three rotations and an
		/// empty cache give a resize to 3 and a three-element copy. First then receives the list
		/// and the fixed index, and the picked value flows on through Relay_In_1 only if Out is
		/// true.
		/// </summary>
		void Relay_First_12()
		{
			System.Array TmplogicList12;
			int i12 = 0;
			TmplogicList12 = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();
			if (logic_uScriptAct_AccessListVector3_List_12.Length != (i12 + TmplogicList12.Length)){
				System.Array.Resize(ref logic_uScriptAct_AccessListVector3_List_12, (i12 + TmplogicList12.Length));
			}
			System.Array.Copy(TmplogicList12, 0, logic_uScriptAct_AccessListVector3_List_12, i12, TmplogicList12.Length);
			i12 += TmplogicList12.Length;
			logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.First( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
			local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
			bool logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
			if(logic_uScriptAct_AccessListVector3_Out_12)
			{
				Relay_In_1();
			}
		}

		/// <summary>
		/// Same mirroring of Rotations as Relay_First_12, then calls Last with the fixed index. The
		/// result goes to local_14 and on to Relay_In_1 when Out is true.
		/// </summary>
		void Relay_Last_12()
		{
			System.Array TmplogicList12;
			int i12 = 0;
			TmplogicList12 = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();
			if (logic_uScriptAct_AccessListVector3_List_12.Length != (i12 + TmplogicList12.Length)){
				System.Array.Resize(ref logic_uScriptAct_AccessListVector3_List_12, (i12 + TmplogicList12.Length));
			}
			System.Array.Copy(TmplogicList12, 0, logic_uScriptAct_AccessListVector3_List_12, i12, TmplogicList12.Length);
			i12 += TmplogicList12.Length;
			logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Last( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
			local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
			bool logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
			if(logic_uScriptAct_AccessListVector3_Out_12)
			{
				Relay_In_1();
			}
		}

		/// <summary>
		/// Same mirroring, then calls Random. The picked value goes to local_14 and on through the
		/// same chain when Out is true.
		/// </summary>
		void Relay_Random_12()
		{
			System.Array TmplogicList12;
			int i12 = 0;
			TmplogicList12 = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();
			if (logic_uScriptAct_AccessListVector3_List_12.Length != (i12 + TmplogicList12.Length)){
				System.Array.Resize(ref logic_uScriptAct_AccessListVector3_List_12, (i12 + TmplogicList12.Length));
			}
			System.Array.Copy(TmplogicList12, 0, logic_uScriptAct_AccessListVector3_List_12, i12, TmplogicList12.Length);
			i12 += TmplogicList12.Length;
			logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Random( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
			local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
			bool logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
			if(logic_uScriptAct_AccessListVector3_Out_12)
			{
				Relay_In_1();
			}
		}

		/// <summary>
		/// The path used by the state-start event: mirrors Rotations into the cached list, then
		/// calls AtIndex with the fixed index. When Out is false the chain stops here, and no
		/// rotation is read and no interpolation starts.
		/// </summary>
		void Relay_AtIndex_12()
		{
			System.Array TmplogicList12;
			int i12 = 0;
			TmplogicList12 = property_Rotations_Detox_ScriptEditor_Parameter_Rotations_13_Get_Refresh();
			if (logic_uScriptAct_AccessListVector3_List_12.Length != (i12 + TmplogicList12.Length)){
				System.Array.Resize(ref logic_uScriptAct_AccessListVector3_List_12, (i12 + TmplogicList12.Length));
			}
			System.Array.Copy(TmplogicList12, 0, logic_uScriptAct_AccessListVector3_List_12, i12, TmplogicList12.Length);
			i12 += TmplogicList12.Length;
			logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.AtIndex( logic_uScriptAct_AccessListVector3_List_12, logic_uScriptAct_AccessListVector3_Index_12, out logic_uScriptAct_AccessListVector3_Value_12 );
			local_14_UnityEngine_Vector3 = logic_uScriptAct_AccessListVector3_Value_12;
			bool logic_uScriptAct_AccessListVector3_Out_12 = logic_uScriptAct_AccessListVector3_uScriptAct_AccessListVector3_12.Out;
			if(logic_uScriptAct_AccessListVector3_Out_12)
			{
				Relay_In_1();
			}
		}

		/// <summary>
		/// Applies local_15 to the Slave. Because v_i16 restarts at 0 on each call, the target
		/// array grows once, from 0 to 1 slot, and after that slot 0 is overwritten with the
		/// freshly read Slave every frame.
		/// </summary>
		void Relay_In_16()
		{
			int v_i16 = 0;
			property_Slave_Detox_ScriptEditor_Parameter_Slave_17 = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
			if((property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous != property_Slave_Detox_ScriptEditor_Parameter_Slave_17) || !m_RegisteredForEvents)
			{
				property_Slave_Detox_ScriptEditor_Parameter_Slave_17_previous = property_Slave_Detox_ScriptEditor_Parameter_Slave_17;
			}
            
			//user defined & intrinsic nodes could attach to this, so array must be checked
			if (logic_uScriptAct_SetGameObjectRotationQ_Target_16.Length <= v_i16) {
				System.Array.Resize(ref logic_uScriptAct_SetGameObjectRotationQ_Target_16, v_i16 + 1);
			}
			logic_uScriptAct_SetGameObjectRotationQ_Target_16[v_i16++] = property_Slave_Detox_ScriptEditor_Parameter_Slave_17_Get_Refresh();
				// setting data on input link owner;
			logic_uScriptAct_SetGameObjectRotationQ_Rotation_16 = local_15_UnityEngine_Quaternion;
			// Sends the one-element target array, the current rotation, Space.World and AsOffset
			// false to the setter.
			logic_uScriptAct_SetGameObjectRotationQ_uScriptAct_SetGameObjectRotationQ_16.In( logic_uScriptAct_SetGameObjectRotationQ_Target_16, logic_uScriptAct_SetGameObjectRotationQ_Rotation_16, logic_uScriptAct_SetGameObjectRotationQ_CoordinateSystem_16, logic_uScriptAct_SetGameObjectRotationQ_AsOffset_16 );
		}

	}
	/// <summary>
	/// Unity component that owns one SetRotationState1 and forwards Awake, Start, OnEnable,
	/// OnDisable, Update and OnDestroy to it.
	/// </summary>
	[UnityEngine.AddComponentMenu("uScript/Graphs/SetRotationState1")]
	public class SetRotationState1_Component : uScriptCode {
		public SetRotationState1 ExposedVariables = new SetRotationState1();

		public SetRotationState1_Component() {
		}
		/// <summary>
		/// Calls the graph's Awake, then SetParent with this component's game object. Unity runs
		/// Awake before OnEnable, so the event registration finds its owner.
		/// </summary>
		private void Awake() {
			base.useGUILayout = false;
			ExposedVariables.Awake();
			ExposedVariables.SetParent(base.gameObject);
			// If the runtime version string differs from the expected one, it logs an error, sets
			// ExposedVariables to null and calls Debug.Break, which pauses the editor.
			if ("1.CMR" != uScript_MasterComponent.Version) {
				uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
				//we can not safely execute this code, as the versions are not the same.
				ExposedVariables = null;
				UnityEngine.Debug.Break();
			}
		}
		private void Start() {
			ExposedVariables.Start();
		}
		private void OnEnable() {
			ExposedVariables.OnEnable();
		}
		private void OnDisable() {
			ExposedVariables.OnDisable();
		}
		private void Update() {
			ExposedVariables.Update();
		}
		private void OnDestroy() {
			ExposedVariables.OnDestroy();
		}
	}
