/*
 * Runs a fixed chain of actions on the owning GameObject once the graph's enable event fires.
 * RendererAllDisable is started first, and when it reports Out, the owner and "NavMeshAgent" are
 * passed to TurnOff; next, all descendants of the owner are gathered recursively, and if any were
 * found, "Projector" and then "ShadowClientController" are passed to TurnOff for those
 * descendants. Each step is a node object held in a field. Awake subscribes handlers to the nodes'
 * events, and each Relay method fills its node's inputs, calls the node, and moves on only when
 * the node's result flag equals a stored expected value. The host component forwards Unity
 * lifecycle calls here and supplies the owner through SetParent.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
[NodePath("Graphs")]
[FriendlyName("Untitled", "")]
[System.Serializable]
public class HideFullNPC : uScriptLogic
{
   public HideFullNPC()
   {}
   /// <summary>
   /// Points owner_Connection_2 at the parent when the owner is still null or events are not yet
   /// registered. Unity runs OnEnable before Start, and OnEnable sets m_RegisteredForEvents, so
   /// when this is reached from Start it normally reassigns only a null owner.
   /// </summary>
   private void SyncUnityHooks()
   {
      SyncEventListeners();

      if ( null == owner_Connection_2 ||
           false == m_RegisteredForEvents )
      {
         owner_Connection_2 = parentGameObject;
      }
   }

   /// <summary>
   /// SyncEventListeners has an empty body, so enabling leaves no lasting state here beyond the
   /// flag its caller sets.
   /// </summary>
   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }
   /// <summary>
   /// The GameObject that the chain works on: it is the single target of the NavMeshAgent step and
   /// the root whose descendants are gathered. It is set by SetParent and may be set again by
   /// SyncUnityHooks.
   /// </summary>
   private UnityEngine.GameObject owner_Connection_2 = default(UnityEngine.GameObject);
   private UnityEngine.GameObject parentGameObject = null;
   private uScript_GUI thisScriptsOnGuiListener = null ;
   /// <summary>
   /// True from OnEnable or Start until OnDisable; SyncUnityHooks reads it to decide whether to
   /// reassign the owner.
   /// </summary>
   private bool m_RegisteredForEvents = false;
   /// <summary>
   /// Passes the host GameObject to each of the six nodes and then stores it as the owner. The host
   /// calls this after Awake, so the handlers are already subscribed by the time a parent is known.
   /// </summary>
   public override void SetParent(GameObject g) 
   {
      parentGameObject = g;
      logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
   logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.SetParent(g);
   logic_RendererAllDisable_RendererAllDisable_3.SetParent(g);
   logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.SetParent(g);
   logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_5.SetParent(g);
   logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.SetParent(g);
      owner_Connection_2 = parentGameObject;
   }
   
   /// <summary>
   /// Empty body; it runs from SyncUnityHooks, RegisterForUnityHooks and every Update, so these
   /// calls have no effect of their own.
   /// </summary>
   private void SyncEventListeners()
   {
   }

   private void UnregisterEventListeners()
   {
   }
   
   
   uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents();
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1 = new uScriptAct_ToggleComponent( );
   /// <summary>
   /// Target array for the NavMeshAgent step. It starts empty, grows to one slot on first use, and
   /// that slot is then overwritten with the owner on every call.
   /// </summary>
   UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_1 = new UnityEngine.GameObject[]{};
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_1 = new System.String[]{"NavMeshAgent"};
   /// <summary>
   /// Expected value of the node's Out flag: the chain goes on to gather descendants only when Out
   /// equals this true.
   /// </summary>
   System.Boolean logic_uScriptAct_ToggleComponent_Out_1 = true;
   RendererAllDisable logic_RendererAllDisable_RendererAllDisable_3 = new RendererAllDisable( );
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4 = new uScriptAct_ToggleComponent( );
   /// <summary>
   /// Resized on each call to match the gathered descendants before they are copied in.
   /// </summary>
   UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_4 = new UnityEngine.GameObject[]{};
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_4 = new System.String[]{"Projector"};
   System.Boolean logic_uScriptAct_ToggleComponent_Out_4 = true;
   uScriptAct_GetAllChildren logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_5 = new uScriptAct_GetAllChildren( );
   UnityEngine.GameObject logic_uScriptAct_GetAllChildren_Target_5 = default(UnityEngine.GameObject);
   /// <summary>
   /// True, so descendants at every depth are gathered, not just direct children.
   /// </summary>
   System.Boolean logic_uScriptAct_GetAllChildren_recursive_5 = (bool)true;
   UnityEngine.GameObject logic_uScriptAct_GetAllChildren_FirstChild_5 = default(UnityEngine.GameObject);
   UnityEngine.GameObject[] logic_uScriptAct_GetAllChildren_Children_5 = default(UnityEngine.GameObject[]);
   System.Int32 logic_uScriptAct_GetAllChildren_ChildrenCount_5 = (int)0;
   System.Boolean logic_uScriptAct_GetAllChildren_Out_5 = true;
   /// <summary>
   /// Expected ChildrenFound value: the Projector step runs only when the node reports true.
   /// </summary>
   System.Boolean logic_uScriptAct_GetAllChildren_ChildrenFound_5 = true;
   System.Boolean logic_uScriptAct_GetAllChildren_ChildrenNotFound_5 = true;
   uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15 = new uScriptAct_ToggleComponent( );
   UnityEngine.GameObject[] logic_uScriptAct_ToggleComponent_Target_15 = new UnityEngine.GameObject[]{};
   System.String[] logic_uScriptAct_ToggleComponent_ComponentName_15 = new System.String[]{"ShadowClientController"};
   System.Boolean logic_uScriptAct_ToggleComponent_Out_15 = true;
   /// <summary>
   /// Descendants from the latest Relay_In_5 run, shared by the Projector and
   /// ShadowClientController steps. It starts as an empty array, so those steps receive no targets
   /// until children have been gathered.
   /// </summary>
   UnityEngine.GameObject[] local_6_UnityEngine_GameObjectArray = new UnityEngine.GameObject[]{};
   
   /// <summary>
   /// Subscribes one handler for each node output; OnDestroy removes the same set. C# delegate
   /// removal matches by target and method, so the new delegate instances created there still
   /// detach these handlers. RendererAllDisable's own Awake runs before any subscription.
   /// </summary>
   public void Awake()
   {
      logic_RendererAllDisable_RendererAllDisable_3.Awake();
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_1);
      logic_RendererAllDisable_RendererAllDisable_3.Out += new RendererAllDisable.uScriptEventHandler(RendererAllDisable_Out_3);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_4);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_4);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_4);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_15);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_15);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_15);
   }
   /// <summary>
   /// SyncUnityHooks runs before the flag is set, so its check sees the state that OnEnable left.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      logic_RendererAllDisable_RendererAllDisable_3.Start();
   }
   /// <summary>
   /// The GraphEvents node is enabled before RendererAllDisable. If its uScriptEnable event fires,
   /// control enters the chain through uScript_GraphEvents_uScriptEnable_0.
   /// </summary>
   public void OnEnable()
   {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
      logic_RendererAllDisable_RendererAllDisable_3.OnEnable();
   }
   /// <summary>
   /// The nodes are disabled first, then the listeners are released and the flag is cleared, so a
   /// later Start or OnEnable sees the graph as unregistered.
   /// </summary>
   public void OnDisable()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
      logic_RendererAllDisable_RendererAllDisable_3.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   /// <summary>
   /// Each frame, the empty listener sync runs and RendererAllDisable receives its Update.
   /// </summary>
   public void Update()
   {
      SyncEventListeners();
      logic_RendererAllDisable_RendererAllDisable_3.Update();
   }
   /// <summary>
   /// The nodes' destroy hooks run before the unsubscription, so any events they raise during
   /// destruction still reach the handlers below.
   /// </summary>
   public void OnDestroy()
   {
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
      logic_RendererAllDisable_RendererAllDisable_3.OnDestroy();
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_1);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_1);
      logic_RendererAllDisable_RendererAllDisable_3.Out -= new RendererAllDisable.uScriptEventHandler(RendererAllDisable_Out_3);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_4);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_4);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_4);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_15);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_15);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_15);
   }
   
   /// <summary>
   /// Each handler below discards its sender and arguments and forwards to the matching Relay
   /// method, which holds the wiring between nodes.
   /// </summary>
   void uScript_GraphEvents_uScriptEnable_0(System.Object o, System.EventArgs e)
   {
      Relay_uScriptEnable_0();
   }
   
   void uScript_GraphEvents_uScriptDisable_0(System.Object o, System.EventArgs e)
   {
      Relay_uScriptDisable_0();
   }
   
   void uScript_GraphEvents_uScriptDestroy_0(System.Object o, System.EventArgs e)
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
   
   void RendererAllDisable_Out_3(System.Object o, RendererAllDisable.LogicEventArgs e)
   {
      Relay_Out_3();
   }
   
   void uScriptAct_ToggleComponent_OnOut_4(object o, System.EventArgs e)
   {
      Relay_OnOut_4();
   }
   
   void uScriptAct_ToggleComponent_OffOut_4(object o, System.EventArgs e)
   {
      Relay_OffOut_4();
   }
   
   void uScriptAct_ToggleComponent_ToggleOut_4(object o, System.EventArgs e)
   {
      Relay_ToggleOut_4();
   }
   
   void uScriptAct_ToggleComponent_OnOut_15(object o, System.EventArgs e)
   {
      Relay_OnOut_15();
   }
   
   void uScriptAct_ToggleComponent_OffOut_15(object o, System.EventArgs e)
   {
      Relay_OffOut_15();
   }
   
   void uScriptAct_ToggleComponent_ToggleOut_15(object o, System.EventArgs e)
   {
      Relay_ToggleOut_15();
   }
   
   
   /// <summary>
   /// Enabling the graph starts RendererAllDisable; its Out event later leads to Relay_TurnOff_1.
   /// </summary>
   void Relay_uScriptEnable_0()
   {
      Relay_In_3();
   }

   /// <summary>
   /// Empty body: the disable and destroy events lead nowhere. The ToggleComponent output relays
   /// below are empty too, because continuation is decided by the Out checks inside the TurnOn,
   /// TurnOff and Toggle relays.
   /// </summary>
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

   /// <summary>
   /// Puts the owner into the target array and passes it with "NavMeshAgent" to TurnOn. The array
   /// grows from 0 to 1 slot only the first time; index stays 0, so later calls overwrite that
   /// single slot. If Out then reads true, descendants are gathered.
   /// </summary>
   void Relay_TurnOn_1()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_1.Length <= 0) {
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_1, 0+1);
      }
      logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOn( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
      Boolean test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out;
      if ( test == logic_uScriptAct_ToggleComponent_Out_1 )
      {
      Relay_In_5();
      }

   }

   /// <summary>
   /// This variant is the one RendererAllDisable's Out reaches. It fills the target in the same
   /// way, calls TurnOff, and gathers descendants when Out is true.
   /// </summary>
   void Relay_TurnOff_1()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_1.Length <= 0) {
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_1, 0+1);
      }
      logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOff( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
      Boolean test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out;
      if ( test == logic_uScriptAct_ToggleComponent_Out_1 )
      {
      Relay_In_5();
      }

   }

   /// <summary>
   /// Toggle variant, with the same single-slot target and the same Out check leading to
   /// Relay_In_5.
   /// </summary>
   void Relay_Toggle_1()
   {
      int index = 0;
      if (logic_uScriptAct_ToggleComponent_Target_1.Length <= 0) {
         System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_1, 0+1);
      }
      logic_uScriptAct_ToggleComponent_Target_1[index++] = owner_Connection_2;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Toggle( logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1 );
      Boolean test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out;
      if ( test == logic_uScriptAct_ToggleComponent_Out_1 )
      {
      Relay_In_5();
      }

   }

   /// <summary>
   /// RendererAllDisable's completion is wired to the TurnOff variant, not to TurnOn or Toggle.
   /// </summary>
   void Relay_Out_3()
   {
      Relay_TurnOff_1();
   }

   /// <summary>
   /// The node's completion comes back through its Out event rather than a return value.
   /// </summary>
   void Relay_In_3()
   {
      logic_RendererAllDisable_RendererAllDisable_3.In();
   }

   void Relay_OnOut_4()
   {
   }

   void Relay_OffOut_4()
   {
   }

   void Relay_ToggleOut_4()
   {
   }

   /// <summary>
   /// Copies the gathered descendants into the Projector target array, calls TurnOn, and goes on to
   /// Relay_TurnOff_15 when Out is true. The array is resized only when its length differs. For
   /// example, 3 slots and 5 descendants resizes it to 5 and copies all 5; 5 slots and 2
   /// descendants shrinks it to 2, so no objects from an earlier run remain.
   /// </summary>
   void Relay_TurnOn_4()
   {
      int index = 0;
      Array fromArray = local_6_UnityEngine_GameObjectArray as Array;
      if (logic_uScriptAct_ToggleComponent_Target_4.Length != (index + fromArray.Length))
      {
           System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_4, (index + fromArray.Length));
      }
      System.Array.Copy(fromArray, 0, logic_uScriptAct_ToggleComponent_Target_4, index, fromArray.Length);
      index += fromArray.Length;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.TurnOn( logic_uScriptAct_ToggleComponent_Target_4, logic_uScriptAct_ToggleComponent_ComponentName_4 );
      Boolean test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.Out;
      if ( test == logic_uScriptAct_ToggleComponent_Out_4 )
      {
      Relay_TurnOff_15();
      }

   }

   /// <summary>
   /// This variant is the one Relay_In_5 reaches, so the ShadowClientController step always follows
   /// a Projector TurnOff. It uses the same resize and copy as Relay_TurnOn_4.
   /// </summary>
   void Relay_TurnOff_4()
   {
      int index = 0;
      Array fromArray = local_6_UnityEngine_GameObjectArray as Array;
      if (logic_uScriptAct_ToggleComponent_Target_4.Length != (index + fromArray.Length))
      {
           System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_4, (index + fromArray.Length));
      }
      System.Array.Copy(fromArray, 0, logic_uScriptAct_ToggleComponent_Target_4, index, fromArray.Length);
      index += fromArray.Length;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.TurnOff( logic_uScriptAct_ToggleComponent_Target_4, logic_uScriptAct_ToggleComponent_ComponentName_4 );
      Boolean test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.Out;
      if ( test == logic_uScriptAct_ToggleComponent_Out_4 )
      {
      Relay_TurnOff_15();
      }

   }

   /// <summary>
   /// Toggle variant, with the same resize, copy and Out check leading to Relay_TurnOff_15.
   /// </summary>
   void Relay_Toggle_4()
   {
      int index = 0;
      Array fromArray = local_6_UnityEngine_GameObjectArray as Array;
      if (logic_uScriptAct_ToggleComponent_Target_4.Length != (index + fromArray.Length))
      {
           System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_4, (index + fromArray.Length));
      }
      System.Array.Copy(fromArray, 0, logic_uScriptAct_ToggleComponent_Target_4, index, fromArray.Length);
      index += fromArray.Length;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.Toggle( logic_uScriptAct_ToggleComponent_Target_4, logic_uScriptAct_ToggleComponent_ComponentName_4 );
      Boolean test = logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_4.Out;
      if ( test == logic_uScriptAct_ToggleComponent_Out_4 )
      {
      Relay_TurnOff_15();
      }

   }

   /// <summary>
   /// Gathers the owner's descendants at all depths and checks ChildrenFound against true. With no
   /// descendants, the chain stops after the NavMeshAgent step.
   /// </summary>
   void Relay_In_5()
   {
      logic_uScriptAct_GetAllChildren_Target_5 = owner_Connection_2;
      logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_5.In( logic_uScriptAct_GetAllChildren_Target_5, logic_uScriptAct_GetAllChildren_recursive_5, out logic_uScriptAct_GetAllChildren_FirstChild_5, out logic_uScriptAct_GetAllChildren_Children_5, out logic_uScriptAct_GetAllChildren_ChildrenCount_5 );
      // Assigns the same array reference without copying; the steps that read it copy its elements
      // into their own target arrays.
      local_6_UnityEngine_GameObjectArray = logic_uScriptAct_GetAllChildren_Children_5;
      Boolean test = logic_uScriptAct_GetAllChildren_uScriptAct_GetAllChildren_5.ChildrenFound;
      if ( test == logic_uScriptAct_GetAllChildren_ChildrenFound_5 )
      {
      Relay_TurnOff_4();
      }

   }

   void Relay_OnOut_15()
   {
   }

   void Relay_OffOut_15()
   {
   }

   void Relay_ToggleOut_15()
   {
   }

   /// <summary>
   /// Copies the descendants into the ShadowClientController target array using the same resize
   /// rule and calls TurnOn. No Out check follows, so the chain ends here.
   /// </summary>
   void Relay_TurnOn_15()
   {
      int index = 0;
      Array fromArray = local_6_UnityEngine_GameObjectArray as Array;
      if (logic_uScriptAct_ToggleComponent_Target_15.Length != (index + fromArray.Length))
      {
           System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_15, (index + fromArray.Length));
      }
      System.Array.Copy(fromArray, 0, logic_uScriptAct_ToggleComponent_Target_15, index, fromArray.Length);
      index += fromArray.Length;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.TurnOn( logic_uScriptAct_ToggleComponent_Target_15, logic_uScriptAct_ToggleComponent_ComponentName_15 );
   }

   /// <summary>
   /// Reached from the Projector step. It passes the descendants and "ShadowClientController" to
   /// TurnOff, which ends the chain.
   /// </summary>
   void Relay_TurnOff_15()
   {
      int index = 0;
      Array fromArray = local_6_UnityEngine_GameObjectArray as Array;
      if (logic_uScriptAct_ToggleComponent_Target_15.Length != (index + fromArray.Length))
      {
           System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_15, (index + fromArray.Length));
      }
      System.Array.Copy(fromArray, 0, logic_uScriptAct_ToggleComponent_Target_15, index, fromArray.Length);
      index += fromArray.Length;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.TurnOff( logic_uScriptAct_ToggleComponent_Target_15, logic_uScriptAct_ToggleComponent_ComponentName_15 );
   }

   /// <summary>
   /// Toggle variant with the same resize and copy; nothing follows it.
   /// </summary>
   void Relay_Toggle_15()
   {
      int index = 0;
      Array fromArray = local_6_UnityEngine_GameObjectArray as Array;
      if (logic_uScriptAct_ToggleComponent_Target_15.Length != (index + fromArray.Length))
      {
           System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_15, (index + fromArray.Length));
      }
      System.Array.Copy(fromArray, 0, logic_uScriptAct_ToggleComponent_Target_15, index, fromArray.Length);
      index += fromArray.Length;
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_15.Toggle( logic_uScriptAct_ToggleComponent_Target_15, logic_uScriptAct_ToggleComponent_ComponentName_15 );
   }

}
