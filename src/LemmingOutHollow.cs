/*
 * Runs a small event graph on the GameObject given to SetParent, which it uses as the target of
 * every action. When an entity state starts, it sends the action name "Action3" and that object to
 * Action1FalseState. When an animator state exits, the behaviour id it reports is compared with
 * "Action3Out". On a match, RendererEnable runs with group 2, its Out event turns on the
 * NavMeshAgent component, and a true Out from that step reports the entity state as finished. The
 * shown component forwards Unity's Awake, Start, OnEnable, OnDisable, Update and OnDestroy here,
 * and calls SetParent right after Awake.
 */
using System;
using DRARITEC.EntitySystem;
using UnityEngine;

[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
[System.Serializable]
public class LemmingOutHollow : uScriptLogic
{
   /// <summary>
   /// Set only by SetParent; every owner connection is copied from it.
   /// </summary>
   private UnityEngine.GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Set to true by Start and OnEnable and to false by OnDisable. The two subscribe methods check
   /// it so they only add handlers while it is false.
   /// </summary>
   private bool m_RegisteredForEvents = false;

   /// <summary>
   /// The object whose proxy components raise the events. UnregisterEventListeners detaches from
   /// this same object.
   /// </summary>
   UnityEngine.GameObject owner_Connection_0 = null;
   /// <summary>
   /// Target for the NavMeshAgent toggle and for the state-finished report.
   /// </summary>
   UnityEngine.GameObject owner_Connection_7 = null;
   /// <summary>
   /// Target passed to Action1FalseState.
   /// </summary>
   UnityEngine.GameObject owner_Connection_23 = null;
   /// <summary>
   /// The behaviour id that an animator exit must match before the renderer and NavMeshAgent steps
   /// run.
   /// </summary>
   System.String local_3_System_String = "Action3Out";// default value
   /// <summary>
   /// Holds the last BehaviourId copied in by either an animator enter or an animator exit.
   /// </summary>
   System.String local_4_System_String = "";
   Action1FalseState logic_Action1FalseState_Action1FalseState_1 = new Action1FalseState();
   System.String logic_Action1FalseState_ActionName_1 = "Action3";
   /// <summary>
   /// Starts with zero slots. Relay_In_1 grows it to one slot on first use and overwrites slot 0 on
   /// each later call.
   /// </summary>
   UnityEngine.GameObject[] logic_Action1FalseState_Target_1 = new UnityEngine.GameObject[]{};
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_5 = new uScriptCon_CompareString();
   System.String logic_uScriptCon_CompareString_A_5 = "";
   System.String logic_uScriptCon_CompareString_B_5 = "";
   System.Boolean logic_uScriptCon_CompareString_Same_5 = true;
   System.Boolean logic_uScriptCon_CompareString_Different_5 = true;
   RendererEnable logic_RendererEnable_RendererEnable_6 = new RendererEnable();
   /// <summary>
   /// Group number handed to RendererEnable.In.
   /// </summary>
   System.Int32 logic_RendererEnable_UseGroup_6 = (int)2;
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
   UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = new UnityEngine.GameObject[] {};
   /// <summary>
   /// Name of the component that TurnOn, TurnOff and Toggle act on.
   /// </summary>
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_8 = new System.String[] { @"NavMeshAgent" };
   System.Boolean logic_uScriptAct_ToggleComponent_Out_8 = true;
   uScriptAct_EntityStateFinished logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_10 = new uScriptAct_EntityStateFinished( );
   UnityEngine.GameObject logic_uScriptAct_EntityStateFinished_gameObject_10 = null;
   System.Boolean logic_uScriptAct_EntityStateFinished_Out_10 = true;
   /// <summary>
   /// Filled by both animator handlers just before they relay.
   /// </summary>
   System.String event_UnityEngine_GameObject_BehaviourId_2 = string.Empty;
   public LemmingOutHollow()
      {
      }
   /// <summary>
   /// Called from Start. It stores the parent as owner_Connection_0 and subscribes to its proxies
   /// only when that owner is null or the flag is false. Because Unity runs OnEnable before Start,
   /// the flag is already true by this point, so handlers are not added a second time.
   /// </summary>
   void SyncUnityHooks()
   {SyncEventListeners();
      if ( null == owner_Connection_0 || m_RegisteredForEvents == false )
      {
         //Storing this for unhook operation later;
         owner_Connection_0 = parentGameObject;
		 if(null != owner_Connection_0)
		{
			uScript_AnimatorStateBehaviour proxy = owner_Connection_0.GetComponent<uScript_AnimatorStateBehaviour>();
			// The proxy is created on demand, so the parent needs no prepared components. A
			// missing proxy is added and then subscribed.
			if (null == proxy)
			{
				proxy = owner_Connection_0.AddComponent<uScript_AnimatorStateBehaviour>();
			}
			if (null != proxy)
			{
               proxy.OnAnimatorStateEnter += Instance_OnAnimatorStateEnter_2;
               proxy.OnAnimatorStateExit += Instance_OnAnimatorStateExit_2;
			}
			uScript_EntityStateStart stateProxy = owner_Connection_0.GetComponent<uScript_EntityStateStart>();
			if (null == stateProxy)
			{
				stateProxy = owner_Connection_0.AddComponent<uScript_EntityStateStart>();
			}
			if (null != stateProxy)
			{
               stateProxy.OnStateStart += Instance_OnStateStart_9;
			}

		}
      }
   // These two connections are only re-stored and have no events of their own. They keep the
   // action targets in step with the parent.
   if ( null == owner_Connection_7 || m_RegisteredForEvents == false )
   {
         //Storing this for unhook operation later;
         owner_Connection_7 = parentGameObject;
   }
   if ( null == owner_Connection_23 || m_RegisteredForEvents == false )
   {
         //Storing this for unhook operation later;
         owner_Connection_23 = parentGameObject;
   }
   }
   /// <summary>
   /// Does the same subscription as SyncUnityHooks, but only when the flag is false and an owner is
   /// already set. It never reassigns owner_Connection_0, so it relies on SetParent having run
   /// first.
   /// </summary>
   void RegisterForUnityHooks()
   {SyncEventListeners();
      //Setup hooks for event comparison. If event hooks are setup then set them up
      
      if (false == m_RegisteredForEvents && null != owner_Connection_0 )
      {
         {
			uScript_AnimatorStateBehaviour proxy = owner_Connection_0.GetComponent<uScript_AnimatorStateBehaviour>();
			if (null == proxy)
			{
				proxy = owner_Connection_0.AddComponent<uScript_AnimatorStateBehaviour>();
			}

			if (null != proxy)
			{
               proxy.OnAnimatorStateEnter += Instance_OnAnimatorStateEnter_2;
               proxy.OnAnimatorStateExit += Instance_OnAnimatorStateExit_2;
			}
		}
         {
			uScript_EntityStateStart proxy = owner_Connection_0.GetComponent<uScript_EntityStateStart>();
			if (null == proxy)
			{
				proxy = owner_Connection_0.AddComponent<uScript_EntityStateStart>();
			}

			if (null != proxy)
			{
               proxy.OnStateStart += Instance_OnStateStart_9;
			}
		}
      }
   }

   void SyncEventListeners()
   {
   }
   
   /// <summary>
   /// Only removes handlers from proxies that exist and never adds any. The proxy components stay
   /// on the object for the next OnEnable.
   /// </summary>
   void UnregisterEventListeners()
   {
      if ( null != owner_Connection_0 )
      {
         {
			uScript_AnimatorStateBehaviour proxy = owner_Connection_0.GetComponent<uScript_AnimatorStateBehaviour>();
			if (null != proxy)
			{
               proxy.OnAnimatorStateEnter -= Instance_OnAnimatorStateEnter_2;
               proxy.OnAnimatorStateExit -= Instance_OnAnimatorStateExit_2;
			}

		}
         {
			uScript_EntityStateStart proxy = owner_Connection_0.GetComponent<uScript_EntityStateStart>();
			if (null != proxy)
			{
               proxy.OnStateStart -= Instance_OnStateStart_9;
			}

		}
      }
   }
   
   /// <summary>
   /// Hands g to all five nodes and points all three owner connections at it. This must happen
   /// before OnEnable, or RegisterForUnityHooks finds no owner.
   /// </summary>
   public override void SetParent(GameObject g) 
   {
      parentGameObject = g;
      logic_Action1FalseState_Action1FalseState_1.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_5.SetParent(g);
      logic_RendererEnable_RendererEnable_6.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
      logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_10.SetParent(g);
      owner_Connection_0 = parentGameObject;
   owner_Connection_7 = parentGameObject;
   owner_Connection_23 = parentGameObject;
   }
	
	/// <summary>
	/// Wires the node output events that continue the chain, and OnDestroy removes the same five
	/// handlers. CompareString and EntityStateFinished get no handlers here; their results are read
	/// straight after their In calls.
	/// </summary>
	public void Awake()
	{
      logic_Action1FalseState_Action1FalseState_1.Awake();
      logic_RendererEnable_RendererEnable_6.Awake();
      logic_Action1FalseState_Action1FalseState_1.Out += Action1FalseState_Out_1;
      logic_RendererEnable_RendererEnable_6.Out += RendererEnable_Out_6;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += uScriptAct_ToggleComponent_OnOut_8;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += uScriptAct_ToggleComponent_OffOut_8;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += uScriptAct_ToggleComponent_ToggleOut_8;
	}
	
	public void Start()
	{
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      logic_Action1FalseState_Action1FalseState_1.Start();
      logic_RendererEnable_RendererEnable_6.Start();
	}
	
	public void OnEnable()
	{
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_Action1FalseState_Action1FalseState_1.OnEnable();
      logic_RendererEnable_RendererEnable_6.OnEnable();
	}
	
	/// <summary>
	/// Clearing the flag after unsubscribing lets the next OnEnable subscribe again.
	/// </summary>
	public void OnDisable()
	{
      logic_Action1FalseState_Action1FalseState_1.OnDisable();
      logic_RendererEnable_RendererEnable_6.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
	}
	
	/// <summary>
	/// Forwards the frame tick to the only two nodes that receive lifecycle calls.
	/// </summary>
	public void Update()
	{SyncEventListeners();
      logic_Action1FalseState_Action1FalseState_1.Update();
      logic_RendererEnable_RendererEnable_6.Update();
	}
	
	public void OnDestroy()
	{
      logic_Action1FalseState_Action1FalseState_1.OnDestroy();
      logic_RendererEnable_RendererEnable_6.OnDestroy();
      logic_Action1FalseState_Action1FalseState_1.Out -= Action1FalseState_Out_1;
      logic_RendererEnable_RendererEnable_6.Out -= RendererEnable_Out_6;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= uScriptAct_ToggleComponent_OnOut_8;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= uScriptAct_ToggleComponent_OffOut_8;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= uScriptAct_ToggleComponent_ToggleOut_8;
	}
   
      /// <summary>
      /// Copies the id before relaying, because the relay methods read it from the field rather
      /// than from the event arguments.
      /// </summary>
      void Instance_OnAnimatorStateEnter_2(object o, AnimatorBehaviourEventArgs e)
   {	
   		//pass the incoming values to the local target variables
         event_UnityEngine_GameObject_BehaviourId_2 = e.BehaviourId;

		 Relay_OnAnimatorStateEnter_2();
   }
   
   void Instance_OnAnimatorStateExit_2(object o, AnimatorBehaviourEventArgs e)
   {	
   		//pass the incoming values to the local target variables
         event_UnityEngine_GameObject_BehaviourId_2 = e.BehaviourId;

		 Relay_OnAnimatorStateExit_2();
   }
   /// <summary>
   /// The event arguments are not used; the start of a state is enough to fire Relay_In_1.
   /// </summary>
   void Instance_OnStateStart_9(object o, EntityEventArgs e)
   {
      
      Relay_OnStateStart_9();
   }
   
   void Action1FalseState_Out_1(object o, Action1FalseState.LogicEventArgs e)
   {
      Relay_Out_1();
   }
   
   void RendererEnable_Out_6(object o, RendererEnable.LogicEventArgs e)
   {
      Relay_Out_6();
   }
   
   void uScriptAct_ToggleComponent_OnOut_8(object o, System.EventArgs e) {
      Relay_OnOut_8();
   }
   
   void uScriptAct_ToggleComponent_OffOut_8(object o, System.EventArgs e) {
      Relay_OffOut_8();
   }
   
   void uScriptAct_ToggleComponent_ToggleOut_8(object o, System.EventArgs e) {
      Relay_ToggleOut_8();
   }
   

   /// <summary>
   /// Nothing follows Action1FalseState, so its Out event ends that branch.
   /// </summary>
   void Relay_Out_1()
   {}
   /// <summary>
   /// With index 0, an empty array has Length 0 &lt;= 0 and is resized to 1, then slot 0 gets
   /// owner_Connection_23. On later calls the length is 1, so no resize happens and the slot is
   /// simply overwritten.
   /// </summary>
   void Relay_In_1()
   {
      int index = 0;
      if (logic_Action1FalseState_Target_1.Length <= index)
      {
         System.Array.Resize<UnityEngine.GameObject>(ref logic_Action1FalseState_Target_1,  index + 1);
      }
      logic_Action1FalseState_Target_1[index++] = owner_Connection_23;
      logic_Action1FalseState_Action1FalseState_1.In(logic_Action1FalseState_ActionName_1, logic_Action1FalseState_Target_1);
   }
   
   /// <summary>
   /// An enter only records the id and triggers no comparison.
   /// </summary>
   void Relay_OnAnimatorStateEnter_2()
   {
      local_4_System_String = event_UnityEngine_GameObject_BehaviourId_2;
   }
   
   /// <summary>
   /// An exit records the id and then runs the comparison.
   /// </summary>
   void Relay_OnAnimatorStateExit_2()
   {
      local_4_System_String = event_UnityEngine_GameObject_BehaviourId_2;
      Relay_In_5();
   }
   
   /// <summary>
   /// For example, if an exit reports "Action3Out", A equals B, Same is true and Relay_In_6 runs.
   /// Any other id, including an empty one, stops the chain here.
   /// </summary>
   void Relay_In_5()
   {
      logic_uScriptCon_CompareString_A_5 = local_4_System_String;
      // string
      logic_uScriptCon_CompareString_B_5 = local_3_System_String;
      // string
      logic_uScriptCon_CompareString_uScriptCon_CompareString_5.In(logic_uScriptCon_CompareString_A_5, logic_uScriptCon_CompareString_B_5);
      bool logic_uScriptCon_CompareString_Same_5 = logic_uScriptCon_CompareString_uScriptCon_CompareString_5.Same;
      if(logic_uScriptCon_CompareString_Same_5 == true)
      {
         Relay_In_6();
      }
   }
   
   /// <summary>
   /// The NavMeshAgent step starts from RendererEnable's Out event rather than straight after In.
   /// It therefore runs only if and when that node raises Out.
   /// </summary>
   void Relay_Out_6()
   {
      Relay_TurnOn_8();
   }
   
   void Relay_In_6()
   {
      logic_RendererEnable_RendererEnable_6.In(logic_RendererEnable_UseGroup_6);
      // int
   }
   
   void Relay_OnOut_8()
   {}
   void Relay_OffOut_8()
   {}
   void Relay_ToggleOut_8()
   {}
   /// <summary>
   /// Uses the same one-slot array fill as Relay_In_1, with owner_Connection_7 as the target. It
   /// reads the Out property right after TurnOn and continues to Relay_In_10 only when Out is true.
   /// </summary>
   void Relay_TurnOn_8()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_8.Length <= index)
      {
         System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8,  index + 1);
      }
      logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_7;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
      // string[]
      bool logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
      if (logic_uScriptAct_ToggleComponent_Out_8 == true)
      {
         Relay_In_10();
      }
   }
   
   /// <summary>
   /// Follows the same pattern as Relay_TurnOn_8 but calls TurnOff, and uses the same path to
   /// Relay_In_10.
   /// </summary>
   void Relay_TurnOff_8()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_8.Length <= index)
      {
         System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8,  index + 1);
      }
      logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_7;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
      // string[]
      bool logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
      if (logic_uScriptAct_ToggleComponent_Out_8 == true)
      {
         Relay_In_10();
      }
   }
   
   /// <summary>
   /// Follows the same pattern again with Toggle on the NavMeshAgent component.
   /// </summary>
   void Relay_Toggle_8()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_8.Length <= index)
      {
         System.Array.Resize<UnityEngine.GameObject>(ref logic_uScriptAct_ToggleComponent_Target_8,  index + 1);
      }
      logic_uScriptAct_ToggleComponent_Target_8[index++] = owner_Connection_7;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
      // string[]
      bool logic_uScriptAct_ToggleComponent_Out_8 = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
      if (logic_uScriptAct_ToggleComponent_Out_8 == true)
      {
         Relay_In_10();
      }
   }
   
   /// <summary>
   /// The start of an entity state leads only to the Action1FalseState branch.
   /// </summary>
   void Relay_OnStateStart_9()
   {
      Relay_In_1();
   }
   
   /// <summary>
   /// Reports the state as finished on owner_Connection_7, which SetParent makes the same object as
   /// the event source.
   /// </summary>
   void Relay_In_10()
   {
      logic_uScriptAct_EntityStateFinished_gameObject_10 = owner_Connection_7;
      logic_uScriptAct_EntityStateFinished_uScriptAct_EntityStateFinished_10.In(logic_uScriptAct_EntityStateFinished_gameObject_10);
      // UnityEngine.GameObject
   }
   


}
