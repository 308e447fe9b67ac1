/*
 * Runs a node graph that switches components on for the owning GameObject and its children once
 * the graph-events node raises its enable event. That event feeds the RendererEnable node with
 * group 1. When that node reports Out, NavMeshAgent is turned on for the owner and the owner's
 * children are then collected non-recursively. A successful collection starts a string loop, and
 * each value of that loop is passed with the owner to the Action1FalseState node. When children
 * are found, Projector and then ShadowClientController are turned on for each of them. Node
 * objects, their argument fields, the Awake event wiring and the Relay methods are linked by
 * shared numeric suffixes, and Update keeps advancing the loop while its Driven flag is true.
 */
using UnityEngine;

[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
[System.Serializable]
public class ShowNPC : uScriptLogic
{
   /// <summary>
   /// Owner supplied by SetParent; SyncUnityHooks copies it back into the owner connections when
   /// they are null or events are not yet registered.
   /// </summary>
   private GameObject parentGameObject = null;


   uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Set true by OnEnable and Start and cleared by OnDisable; SyncUnityHooks reads it to decide
   /// whether the owner connections must be reassigned.
   /// </summary>
   bool m_RegisteredForEvents = false;

   /// <summary>
   /// Must run before any relay fires, because the owner connections assigned here become the
   /// targets of the toggle, child-collection and action nodes.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
      logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.SetParent(g);
      logic_RendererEnable_RendererEnable_3.SetParent(g);
      logic_Action1FalseState_Action1FalseState_5.SetParent(g);
      logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_7.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
      logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.SetParent(g);
      // Two separate connection fields hold the same owner: connection 2 feeds the NavMeshAgent
      // toggle and the child collection, and connection 4 feeds the Action1FalseState target.
      owner_Connection_2 = parentGameObject;
      owner_Connection_4 = parentGameObject;
   }

   /// <summary>
   /// Called from Start before m_RegisteredForEvents is set there, so a connection left null is
   /// refilled from the parent before the graph's first Update.
   /// </summary>
   void SyncUnityHooks()
   {
      SyncEventListeners();

      // Reassigns when the connection is missing or registration has not happened yet; once
      // registered, a non-null connection is kept as is.
      if (null == owner_Connection_2 || false == m_RegisteredForEvents)
      {
         owner_Connection_2 = parentGameObject;
      }
      if (null == owner_Connection_4 || false == m_RegisteredForEvents)
      {
         owner_Connection_4 = parentGameObject;
      }
   }

   void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }

   void SyncEventListeners()
   {
   }

   void UnregisterEventListeners()
   {
   }

   /// <summary>
   /// Clears the registration flag before forwarding to the nodes, so a later SyncUnityHooks call
   /// will refill the owner connections from the parent.
   /// </summary>
   public void OnDisable()
   {
      UnregisterEventListeners();
      m_RegisteredForEvents = false;

      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
      logic_RendererEnable_RendererEnable_3.OnDisable();
      logic_Action1FalseState_Action1FalseState_5.OnDisable();
   }

   /// <summary>
   /// Forwarding OnEnable to the graph-events node is the point where the graph's enable event can
   /// be raised, and that event starts the whole chain through Relay_uScriptEnable_0.
   /// </summary>
   public void OnEnable()
   {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;

      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
      logic_RendererEnable_RendererEnable_3.OnEnable();
      logic_Action1FalseState_Action1FalseState_5.OnEnable();
   }



   //externally accessible nodes
   uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents();
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1 = new uScriptAct_ToggleComponent( );
   /// <summary>
   /// Starts empty; each TurnOn, TurnOff or Toggle relay for node 1 grows it to one slot and writes
   /// the owner into slot 0.
   /// </summary>
   GameObject[] logic_uScriptAct_ToggleComponent_Target_1 = { };
   /// <summary>
   /// Component type names handed to the toggle node; each toggle node in this graph gets exactly
   /// one name.
   /// </summary>
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_1 = { "NavMeshAgent" };
   System.Boolean logic_uScriptAct_ToggleComponent_Out_1 = true;
   RendererEnable logic_RendererEnable_RendererEnable_3 = new RendererEnable();
   /// <summary>
   /// Group argument passed to RendererEnable.In whenever the enable event reaches node 3.
   /// </summary>
   System.Int32 logic_RendererEnable_UseGroup_3 = (System.Int32) 1;
   Action1FalseState logic_Action1FalseState_Action1FalseState_5 = new Action1FalseState();
   System.String logic_Action1FalseState_ActionName_5 = string.Empty;
   GameObject[] logic_Action1FalseState_Target_5 = { };
   uScriptAct_ForEachListStringAuto logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_7 = new uScriptAct_ForEachListStringAuto( );
   /// <summary>
   /// Strings iterated in this order, with "Action2" last; each value in turn becomes the
   /// ActionName for Action1FalseState.
   /// </summary>
   System.String[] logic_uScriptAct_ForEachListStringAuto_List_7 = { "Action1", "Action3", "Action4", "Action5", "Action6", "Action7", "Action8", "Action2" };
   /// <summary>
   /// Passed to the loop node only as a field value; Relay_In_7 does not include it in its call to
   /// In.
   /// </summary>
   System.Boolean logic_uScriptAct_ForEachListStringAuto_Immediate_7 = (System.Boolean) true;
   System.String logic_uScriptAct_ForEachListStringAuto_Value_7;
   System.Int32 logic_uScriptAct_ForEachListStringAuto_currentIndex_7 = new System.Int32();
   System.Boolean logic_uScriptAct_ForEachListStringAuto_Done_7 = true;
   System.Boolean logic_uScriptAct_ForEachListStringAuto_Iteration_7 = true;
   /// <summary>
   /// Set true by Relay_In_7 and then refreshed each frame from the node's Driven result; Update
   /// keeps stepping the loop only while it stays true.
   /// </summary>
   System.Boolean logic_uScriptAct_ForEachListStringAuto_Driven_7 = false;
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
   GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = { };
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_8 = { "Projector" };
   System.Boolean logic_uScriptAct_ToggleComponent_Out_8 = true;
   uScriptAct_GetAllChildren logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9 = new uScriptAct_GetAllChildren( );
   UnityEngine.GameObject logic_uScriptAct_GetAllChildren_Target_9 = default(UnityEngine.GameObject);
   System.Boolean logic_uScriptAct_GetAllChildren_Out_9 = true;
   /// <summary>
   /// False, so the child collection is made non-recursively from the owner.
   /// </summary>
   System.Boolean logic_uScriptAct_GetAllChildren_recursive_9 = (System.Boolean) false;
   System.Boolean logic_uScriptAct_GetAllChildren_ChildrenFound_9 = true;
   System.Boolean logic_uScriptAct_GetAllChildren_ChildrenNotFound_9 = true;
   UnityEngine.GameObject logic_uScriptAct_GetAllChildren_FirstChild_9 = default(UnityEngine.GameObject);
   /// <summary>
   /// Filled by GetAllChildren and copied into local_10, which is the source for the Projector and
   /// ShadowClientController target arrays.
   /// </summary>
   UnityEngine.GameObject[] logic_uScriptAct_GetAllChildren_Children_9 = default(UnityEngine.GameObject[]);
   System.Int32 logic_uScriptAct_GetAllChildren_ChildrenCount_9 = default(System.Int32);
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24 = new uScriptAct_ToggleComponent( );
   GameObject[] logic_uScriptAct_ToggleComponent_Target_24 = { };
   /// <summary>
   /// Toggled on every collected child after the Projector toggle reports Out.
   /// </summary>
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_24 = { "ShadowClientController" };
   System.Boolean logic_uScriptAct_ToggleComponent_Out_24 = true;
   //externally accessible nodes


   //storage variables
   UnityEngine.GameObject owner_Connection_2 = null;
   /// <summary>
   /// Mirrors owner_Connection_2 but is read only by Relay_In_5 as the Action1FalseState target.
   /// </summary>
   UnityEngine.GameObject owner_Connection_4 = null;
   /// <summary>
   /// Current loop value, written by Relay_In_7 and Relay_Driven_7 and read by Relay_In_5 as the
   /// action name.
   /// </summary>
   System.String local_6_System_String = (System.String) "";
   /// <summary>
   /// Starts empty, so a child-toggle relay that runs before Relay_In_9 resizes its target array to
   /// zero and passes no targets.
   /// </summary>
   UnityEngine.GameObject[] local_10_UnityEngine_GameObjectArray = { } ;
   //storage variables


   public void Awake()
   {
      // Nodes get their Awake before any handler is attached; the handlers attached below are
      // detached in OnDestroy.
      logic_RendererEnable_RendererEnable_3.Awake();
      logic_Action1FalseState_Action1FalseState_5.Awake();
      // Only the enable event leads anywhere; the disable and destroy relays are empty.
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
      // The three toggle nodes' event outputs are wired, but the relays they reach are empty; the
      // chain actually continues by reading each node's Out property after the call.
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_1);
      logic_RendererEnable_RendererEnable_3.Out += new RendererEnable.uScriptEventHandler(RendererEnable_Out_3);
      logic_Action1FalseState_Action1FalseState_5.Out += new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_5);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_24);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_24);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_24);
   }

   public void Start()
   {
      // Runs before m_RegisteredForEvents is set in this method, so the owner connections are
      // checked against the parent while the flag can still be false.
      SyncUnityHooks();
      m_RegisteredForEvents = true;

      logic_RendererEnable_RendererEnable_3.Start();
      logic_Action1FalseState_Action1FalseState_5.Start();
   }

   public void Update()
   {
      // Nodes receive Update before the loop check, so a loop started during this frame's node
      // updates is stepped in this same call.
      SyncEventListeners();
      logic_RendererEnable_RendererEnable_3.Update();
      logic_Action1FalseState_Action1FalseState_5.Update();

      // Polls the loop node once per frame until it reports that it is no longer driven.
      if (logic_uScriptAct_ForEachListStringAuto_Driven_7)
      {
         Relay_Driven_7();
      }
   }

   public void OnDestroy()
   {
      // The handlers are detached with new delegate instances, which works because delegate
      // removal matches on target and method rather than on instance.
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
      logic_RendererEnable_RendererEnable_3.OnDestroy();
      logic_Action1FalseState_Action1FalseState_5.OnDestroy();
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_1);
      logic_RendererEnable_RendererEnable_3.Out -= new RendererEnable.uScriptEventHandler(RendererEnable_Out_3);
      logic_Action1FalseState_Action1FalseState_5.Out -= new Action1FalseState.uScriptEventHandler(Action1FalseState_Out_5);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_24);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_24);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_24);
   }

   /// <summary>
   /// Every handler drops the sender and arguments and forwards to the Relay method with the same
   /// suffix.
   /// </summary>
   void uScript_GraphEvents_uScriptEnable_0(object o, System.EventArgs e)
   {
      Relay_uScriptEnable_0();
   }
   void uScript_GraphEvents_uScriptDisable_0(object o, System.EventArgs e)
   {
      Relay_uScriptDisable_0();
   }
   void uScript_GraphEvents_uScriptDestroy_0(object o, System.EventArgs e)
   {
      Relay_uScriptDestroy_0();
   }
   void uScriptAct_ToggleComponent_OnOut_1(object o, System.EventArgs e)
   {
      Relay_OnOut_1();
   }

   void uScriptAct_ToggleComponent_OffOut_1(object o, System.EventArgs e)
   {
      Relay_OffOut_1();
   }

   void uScriptAct_ToggleComponent_ToggleOut_1(object o, System.EventArgs e)
   {
      Relay_ToggleOut_1();
   }

   void RendererEnable_Out_3(object o, RendererEnable.LogicEventArgs e)
   {
      Relay_Out_3();
   }

   void Action1FalseState_Out_5(object o, Action1FalseState.LogicEventArgs e)
   {
      Relay_Out_5();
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

   void uScriptAct_ToggleComponent_OnOut_24(object o, System.EventArgs e)
   {
      Relay_OnOut_24();
   }

   void uScriptAct_ToggleComponent_OffOut_24(object o, System.EventArgs e)
   {
      Relay_OffOut_24();
   }

   void uScriptAct_ToggleComponent_ToggleOut_24(object o, System.EventArgs e)
   {
      Relay_ToggleOut_24();
   }


   void Relay_uScriptEnable_0()
   {
      // The only link from graph events into the chain: enable runs RendererEnable with group 1.
      Relay_In_3();
   }

   void Relay_uScriptDisable_0()
   {
   }

   void Relay_uScriptDestroy_0()
   {
   }


   void Relay_OnOut_1()
   {
   }

   void Relay_OffOut_1()
   {
   }

   void Relay_ToggleOut_1()
   {
   }

   void Relay_TurnOn_1()
   {
      {
         // Keeps the target array at least one slot long and overwrites slot 0 with the current
         // owner, so repeated calls reuse the same array; for example, length 0 becomes 1 on the
         // first call and stays 1 afterwards.
         int index = 0;
         if (logic_uScriptAct_ToggleComponent_Target_1.Length <= index)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_1, index + 1);
         }
         logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
      }
      // After TurnOn, the node's Out property decides whether child collection follows; if Out is
      // false, nothing below node 1 runs.
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOn( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
      {
         bool test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out;
         if ( true == test )
         {
            Relay_In_9();
         }
      }
   }

   /// <summary>
   /// Builds targets the same way as Relay_TurnOn_1 and, if Out is true, goes on to the same child
   /// collection.
   /// </summary>
   void Relay_TurnOff_1()
   {
      {
         int index = 0;
         if (logic_uScriptAct_ToggleComponent_Target_1.Length <= index)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_1, index + 1);
         }
         logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOff( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
      {
         bool test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out;
         if ( true == test )
         {
            Relay_In_9();
         }
      }
   }

   /// <summary>
   /// Same target setup and continuation as the other node 1 relays, with Toggle as the node call.
   /// </summary>
   void Relay_Toggle_1()
   {
      {
         int index = 0;
         if (logic_uScriptAct_ToggleComponent_Target_1.Length <= index)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_1, index + 1);
         }
         logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Toggle( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
      {
         bool test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out;
         if ( true == test )
         {
            Relay_In_9();
         }
      }
   }


   /// <summary>
   /// RendererEnable's Out event is what turns the NavMeshAgent on, so node 1 never runs unless
   /// node 3 raises Out.
   /// </summary>
   void Relay_Out_3()
   {
      Relay_TurnOn_1();
   }

   void Relay_In_3()
   {
      // Does not continue the chain here; further steps wait for node 3 to raise its Out event.
      logic_RendererEnable_RendererEnable_3.In(logic_RendererEnable_UseGroup_3);
   }


   void Relay_Out_5()
   {
   }

   void Relay_In_5()
   {
      // Takes the latest loop value, so the action name depends on which step Relay_In_7 or
      // Relay_Driven_7 last completed.
      logic_Action1FalseState_ActionName_5 = local_6_System_String;

      {
         // Same one-slot pattern as node 1: slot 0 always holds owner_Connection_4.
         int index = 0;
         if (logic_Action1FalseState_Target_5.Length <= index)
         {
            System.Array.Resize(ref logic_Action1FalseState_Target_5, index + 1);
         }
         logic_Action1FalseState_Target_5[index++] = owner_Connection_4;
      }
      logic_Action1FalseState_Action1FalseState_5.In( logic_Action1FalseState_ActionName_5, logic_Action1FalseState_Target_5 );
   }

   void Relay_In_7()
   {
      // Starts the loop over List_7, and its first value and index come back through the out
      // fields.
      logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_7.In( logic_uScriptAct_ForEachListStringAuto_List_7, out logic_uScriptAct_ForEachListStringAuto_Value_7, out logic_uScriptAct_ForEachListStringAuto_currentIndex_7 );
      // Setting Driven makes Update call Relay_Driven_7 every frame from now on until the node
      // returns false.
      logic_uScriptAct_ForEachListStringAuto_Driven_7 = true;
      local_6_System_String = logic_uScriptAct_ForEachListStringAuto_Value_7;
      {
         bool test = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_7.Iteration;
         // Action1FalseState runs only when the node reports an iteration, so an empty step adds
         // no action call.
         if ( true == test )
         {
            Relay_In_5();
         }
      }
   }

   void Relay_Driven_7()
   {
      // Driven both advances the loop and returns whether it is still running; a false result
      // stops Update from polling and leaves local_6 unchanged.
      logic_uScriptAct_ForEachListStringAuto_Driven_7 = logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_7.Driven( out logic_uScriptAct_ForEachListStringAuto_Value_7, out logic_uScriptAct_ForEachListStringAuto_currentIndex_7 );
      if (logic_uScriptAct_ForEachListStringAuto_Driven_7)
      {
         local_6_System_String = logic_uScriptAct_ForEachListStringAuto_Value_7;
         if ( logic_uScriptAct_ForEachListStringAuto_uScriptAct_ForEachListStringAuto_7.Iteration )
         {
            Relay_In_5();
         }
      }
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
   /// Target_8 is rebuilt from the collected children on every call, so the node sees exactly the
   /// current children and none from an earlier pass.
   /// </summary>
   void Relay_TurnOn_8()
   {
      {
         System.Array add;
         int index = 0;
         add = local_10_UnityEngine_GameObjectArray;
         // Resizes whenever the length differs, growing or shrinking; for example, a 3-slot array
         // and 2 children become 2 slots, and the copy then fills both.
         if (logic_uScriptAct_ToggleComponent_Target_8.Length != index + add.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + add.Length);
         }
         System.Array.Copy( add, 0, logic_uScriptAct_ToggleComponent_Target_8, index, add.Length);
         index += add.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
      {
         // A true Out here chains straight into ShadowClientController for the same children.
         bool test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
         if ( true == test )
         {
            Relay_TurnOn_24();
         }
      }
   }

   /// <summary>
   /// Same target copy as Relay_TurnOn_8; after TurnOff, a true Out still leads to Relay_TurnOn_24.
   /// </summary>
   void Relay_TurnOff_8()
   {
      {
         System.Array add;
         int index = 0;
         add = local_10_UnityEngine_GameObjectArray;
         if (logic_uScriptAct_ToggleComponent_Target_8.Length != index + add.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + add.Length);
         }
         System.Array.Copy( add, 0, logic_uScriptAct_ToggleComponent_Target_8, index, add.Length);
         index += add.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
      {
         bool test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
         if ( true == test )
         {
            Relay_TurnOn_24();
         }
      }
   }

   /// <summary>
   /// Same target copy and continuation as the other node 8 relays, calling Toggle instead.
   /// </summary>
   void Relay_Toggle_8()
   {
      {
         System.Array add;
         int index = 0;
         add = local_10_UnityEngine_GameObjectArray;
         if (logic_uScriptAct_ToggleComponent_Target_8.Length != index + add.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, index + add.Length);
         }
         System.Array.Copy( add, 0, logic_uScriptAct_ToggleComponent_Target_8, index, add.Length);
         index += add.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle( logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8 );
      {
         bool test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Out;
         if ( true == test )
         {
            Relay_TurnOn_24();
         }
      }
   }

   void Relay_In_9()
   {
      // Uses the owner from connection 2, the same object whose NavMeshAgent was just turned on.
      logic_uScriptAct_GetAllChildren_Target_9 = owner_Connection_2;
      logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.In( logic_uScriptAct_GetAllChildren_Target_9, logic_uScriptAct_GetAllChildren_recursive_9, out logic_uScriptAct_GetAllChildren_FirstChild_9, out logic_uScriptAct_GetAllChildren_Children_9, out logic_uScriptAct_GetAllChildren_ChildrenCount_9 );
      // The children array is saved before either branch runs, because both the loop branch and
      // the Projector branch read it through local_10.
      local_10_UnityEngine_GameObjectArray = logic_uScriptAct_GetAllChildren_Children_9;
      bool outTest = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.Out;
      bool childrenFoundTest = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_9.ChildrenFound;
      {
         // The two tests are independent and both run in order: the loop starts first when Out is
         // true, then Projector is turned on when children were found.
         bool test = outTest;
         if ( true == test )
         {
            Relay_In_7();
         }
      }
      {
         bool test = childrenFoundTest;
         if ( true == test )
         {
            Relay_TurnOn_8();
         }
      }
   }


   void Relay_OnOut_24()
   {
   }

   void Relay_OffOut_24()
   {
   }

   void Relay_ToggleOut_24()
   {
   }

   /// <summary>
   /// Copies local_10 into Target_24 with the same exact-length resize as node 8, then turns the
   /// component on; nothing follows in the chain.
   /// </summary>
   void Relay_TurnOn_24()
   {
      {
         System.Array add;
         int index = 0;
         add = local_10_UnityEngine_GameObjectArray;
         if (logic_uScriptAct_ToggleComponent_Target_24.Length != index + add.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_24, index + add.Length);
         }
         System.Array.Copy( add, 0, logic_uScriptAct_ToggleComponent_Target_24, index, add.Length);
         index += add.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.TurnOn( logic_uScriptAct_ToggleComponent_Target_24, logic_uScriptAct_ToggleComponent_ComponentName_24 );
   }

   /// <summary>
   /// Same exact-length copy of the collected children as Relay_TurnOn_24, followed by TurnOff.
   /// </summary>
   void Relay_TurnOff_24()
   {
      {
         System.Array add;
         int index = 0;
         add = local_10_UnityEngine_GameObjectArray;
         if (logic_uScriptAct_ToggleComponent_Target_24.Length != index + add.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_24, index + add.Length);
         }
         System.Array.Copy( add, 0, logic_uScriptAct_ToggleComponent_Target_24, index, add.Length);
         index += add.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.TurnOff( logic_uScriptAct_ToggleComponent_Target_24, logic_uScriptAct_ToggleComponent_ComponentName_24 );
   }

   /// <summary>
   /// Same exact-length copy of the collected children, followed by Toggle.
   /// </summary>
   void Relay_Toggle_24()
   {
      {
         System.Array add;
         int index = 0;
         add = local_10_UnityEngine_GameObjectArray;
         if (logic_uScriptAct_ToggleComponent_Target_24.Length != index + add.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_24, index + add.Length);
         }
         System.Array.Copy( add, 0, logic_uScriptAct_ToggleComponent_Target_24, index, add.Length);
         index += add.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_24.Toggle( logic_uScriptAct_ToggleComponent_Target_24, logic_uScriptAct_ToggleComponent_ComponentName_24 );
   }
}
