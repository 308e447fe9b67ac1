/*
 * Runs a fixed chain of uScript action nodes once the graph's enable event fires. RendererDisable
 * is called with group 4, and its Out event triggers RendererEnable with group 1. RendererEnable's
 * Out event starts particle emission on the RendererGroup2 objects, which leads to setting the
 * Animator bool "Locked" to false on the AnimatorList objects, which leads to turning on
 * SplineWalkerState_Component on the GameObjectList objects. Each target list is read at the
 * moment its step runs, from RendererListHelper_Component or WispRewardHelper_Component on
 * owner_Connection_2, which SetParent points at the host GameObject. Awake must run before the
 * other lifecycle methods because it wires every event handler, and OnDestroy unwires them.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

[NodePath("Graphs")]
[FriendlyName("Untitled","")]
[System.Serializable]
public class WispActiveState : uScriptLogic
{
   /// <summary>
   /// Host GameObject from SetParent; SyncUnityHooks copies it back into owner_Connection_2 when
   /// that is null or registration is not flagged.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Set true by OnEnable and Start and false by OnDisable; while it is false, SyncUnityHooks
   /// re-points owner_Connection_2 at parentGameObject.
   /// </summary>
   private bool m_RegisteredForEvents = false;
   /// <summary>
   /// Source of the uScriptEnable event that starts the action chain.
   /// </summary>
   private uScript_GraphEvents logic_uScript_GraphEvents_uScript_GraphEvents_0 = new uScript_GraphEvents();
   /// <summary>
   /// GameObject whose helper components supply the three target lists; when it is null, each
   /// Get_Refresh returns an empty array, so the step runs on zero targets.
   /// </summary>
   private GameObject owner_Connection_2 = null;
   private RendererEnable logic_RendererEnable_RendererEnable_1 = new RendererEnable();
   /// <summary>
   /// Group number handed to RendererEnable.In by Relay_In_1.
   /// </summary>
   private System.Int32 logic_RendererEnable_UseGroup_1 = (int)1;
   /// <summary>
   /// Passed as the clear argument of StartEmitting.
   /// </summary>
   private bool logic_uScriptAct_Particles_ClearParticles_3 = (bool)false;
   private uScriptAct_Particles logic_uScriptAct_Particles_uScriptAct_Particles_3 = new uScriptAct_Particles( );
   /// <summary>
   /// Reused target buffer: each particle step resizes it to exactly the current RendererGroup2
   /// length and overwrites every slot, so no stale entry from an earlier, longer list survives.
   /// </summary>
   private GameObject[] logic_uScriptAct_Particles_Target_3 = {};
   private bool logic_uScriptAct_Particles_Out_3 = true;
   private RendererDisable logic_RendererDisable_RendererDisable_5 = new RendererDisable();
   /// <summary>
   /// Group number handed to RendererDisable.In by Relay_In_5, the first action of the chain.
   /// </summary>
   private System.Int32 logic_RendererDisable_UseGroup_5 = (int)4;
   /// <summary>
   /// Value written to the Animator bool parameter named two lines below.
   /// </summary>
   private bool logic_uScriptAct_AnimatorSetParameterBool_Value_7 = (bool)false;
   private uScriptAct_AnimatorSetParameterBool logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7 = new uScriptAct_AnimatorSetParameterBool( );
   /// <summary>
   /// Reused target buffer for the Animator step, resized and overwritten from AnimatorList on each
   /// run like the particle buffer.
   /// </summary>
   private GameObject[] logic_uScriptAct_AnimatorSetParameterBool_Target_7 = {};
   private System.String logic_uScriptAct_AnimatorSetParameterBool_Name_7 = "Locked";
   private bool logic_uScriptAct_AnimatorSetParameterBool_Out_7 = true;
   private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8 = new uScriptAct_ToggleComponent( );
   /// <summary>
   /// Reused target buffer for the toggle step, refilled from GameObjectList on each run.
   /// </summary>
   private GameObject[] logic_uScriptAct_ToggleComponent_Target_8 = {};
   /// <summary>
   /// Names of the components the toggle node acts on; one entry here.
   /// </summary>
   private System.String[] logic_uScriptAct_ToggleComponent_ComponentName_8 = {"SplineWalkerState_Component"};
   private bool logic_uScriptAct_ToggleComponent_Out_8 = true;
   private GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4 = new GameObject[]{};
   private GameObject[] property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6 = new GameObject[]{};
   private GameObject[] property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9 = new GameObject[]{};
   
   /// <summary>
   /// Reads RendererGroup2 from the owner's RendererListHelper_Component and returns a new array
   /// copy, so writes to the result don't touch the component's field; with no owner or no such
   /// component it returns an empty array rather than null, so callers can use Length directly.
   /// </summary>
   GameObject[] property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Get_Refresh()
   {
      RendererListHelper_Component reference = null;
      if (null != owner_Connection_2)
      {
         reference = owner_Connection_2.GetComponent<RendererListHelper_Component>();
      }
      if (null != reference)
      {
         return new List<GameObject>(reference.RendererGroup2).ToArray();
      }
      return new GameObject[]{};
   }
   
   void property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Set_Refresh()
   {
      RendererListHelper_Component reference = null;
      if (null != owner_Connection_2)
      {
         reference = owner_Connection_2.GetComponent<RendererListHelper_Component>();
      }
      if (null != reference)
      {
         reference.RendererGroup2 = new List<GameObject>(property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4).ToArray();
      }
   }
   
   /// <summary>
   /// Same lookup as the RendererGroup2 getter, but reads AnimatorList from the owner's
   /// WispRewardHelper_Component, returning a copy or an empty array.
   /// </summary>
   GameObject[] property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6_Get_Refresh()
   {
      WispRewardHelper_Component reference = null;
      if (null != owner_Connection_2)
      {
         reference = owner_Connection_2.GetComponent<WispRewardHelper_Component>();
      }
      if (null != reference)
      {
         return new List<GameObject>(reference.AnimatorList).ToArray();
      }
      return new GameObject[]{};
   }
   
   void property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6_Set_Refresh()
   {
      WispRewardHelper_Component reference = null;
      if (null != owner_Connection_2)
      {
         reference = owner_Connection_2.GetComponent<WispRewardHelper_Component>();
      }
      if (null != reference)
      {
         reference.AnimatorList = new List<GameObject>(property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6).ToArray();
      }
   }
   
   /// <summary>
   /// Reads GameObjectList from the owner's WispRewardHelper_Component, returning a copy, or an
   /// empty array when the owner or component is absent.
   /// </summary>
   GameObject[] property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh()
   {
      WispRewardHelper_Component reference = null;
      if (null != owner_Connection_2)
      {
         reference = owner_Connection_2.GetComponent<WispRewardHelper_Component>();
      }
      if (null != reference)
      {
         return new List<GameObject>(reference.GameObjectList).ToArray();
      }
      return new GameObject[]{};
   }
   
   void property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Set_Refresh()
   {
      WispRewardHelper_Component reference = null;
      if (null != owner_Connection_2)
      {
         reference = owner_Connection_2.GetComponent<WispRewardHelper_Component>();
      }
      if (null != reference)
      {
         reference.GameObjectList = new List<GameObject>(property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9).ToArray();
      }
   }
   
   /// <summary>
   /// Called from Start; re-binds owner_Connection_2 to the host when it was cleared or
   /// registration is not yet flagged, so the Get_Refresh lookups have an object to search.
   /// </summary>
   private void SyncUnityHooks() {
      // ScriptEditor generated code
      SyncEventListeners();
   
      if ( ( null == owner_Connection_2 ) || !m_RegisteredForEvents )
      {
         owner_Connection_2 = parentGameObject;
      }
   }
   
   private void RegisterForUnityHooks() {
      SyncEventListeners();
   }
   
   private void SyncEventListeners() {
   }
   
   private void UnregisterEventListeners() {
      // ScriptEditor generated code
   }
   
   /// <summary>
   /// Hands the host to every action node and binds owner_Connection_2 to it;
   /// WispActiveState_Component calls this right after Awake, so the owner is set before OnEnable
   /// or Start run.
   /// </summary>
   public override void SetParent(GameObject g) {
      parentGameObject = g;
      logic_uScript_GraphEvents_uScript_GraphEvents_0.SetParent(g);
      logic_RendererEnable_RendererEnable_1.SetParent(g);
      logic_uScriptAct_Particles_uScriptAct_Particles_3.SetParent(g);
      logic_RendererDisable_RendererDisable_5.SetParent(g);
      logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7.SetParent(g);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.SetParent(g);
      owner_Connection_2 = parentGameObject;
      
   }
   /// <summary>
   /// Must run exactly once before the graph receives events: it wakes the two renderer nodes and
   /// subscribes the relay handlers; a second call would add each handler again and run the chain
   /// twice per event.
   /// </summary>
   public void Awake() {
      logic_RendererEnable_RendererEnable_1.Awake();
      logic_RendererDisable_RendererDisable_5.Awake();
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy += new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
      // The renderer nodes carry the chain forward through their Out events, whereas the particle,
      // Animator and toggle steps are continued by reading their Out property right after the
      // call.
      logic_RendererEnable_RendererEnable_1.Out += new RendererEnable.uScriptEventHandler(RendererEnable_Out_1);
      logic_RendererDisable_RendererDisable_5.Out += new RendererDisable.uScriptEventHandler(RendererDisable_Out_5);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut += new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut += new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut += new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
   }
   
   /// <summary>
   /// Syncs the owner before setting the flag, so SyncUnityHooks sees the flag value from before
   /// Start; only the renderer nodes have Start hooks.
   /// </summary>
   public void Start() {
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      logic_RendererEnable_RendererEnable_1.Start();
      logic_RendererDisable_RendererDisable_5.Start();
   }
   
   /// <summary>
   /// Forwards enable to the graph-events node, the source of the uScriptEnable event that begins
   /// the chain.
   /// </summary>
   public void OnEnable() {
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnEnable();
      logic_RendererEnable_RendererEnable_1.OnEnable();
      logic_RendererDisable_RendererDisable_5.OnEnable();
   }
   
   /// <summary>
   /// Clears the registration flag last, after the nodes are disabled, so a later SyncUnityHooks
   /// call re-binds the owner to the host.
   /// </summary>
   public void OnDisable() {
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDisable();
      logic_RendererEnable_RendererEnable_1.OnDisable();
      logic_RendererDisable_RendererDisable_5.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }
   
   /// <summary>
   /// Ticks only the two renderer nodes each frame; the other actions run only when reached through
   /// the relay chain.
   /// </summary>
   public void Update() {
      // ScriptEditor generated code
      SyncEventListeners();
      logic_RendererEnable_RendererEnable_1.Update();
      logic_RendererDisable_RendererDisable_5.Update();
   }
   
   /// <summary>
   /// Detaches every handler attached in Awake; removing with a fresh delegate instance works
   /// because delegates compare equal by target and method.
   /// </summary>
   public void OnDestroy() {
      logic_uScript_GraphEvents_uScript_GraphEvents_0.OnDestroy();
      logic_RendererEnable_RendererEnable_1.OnDestroy();
      logic_RendererDisable_RendererDisable_5.OnDestroy();
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptEnable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptEnable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDisable -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDisable_0);
      logic_uScript_GraphEvents_uScript_GraphEvents_0.uScriptDestroy -= new uScript_GraphEvents.uScriptEventHandler(uScript_GraphEvents_uScriptDestroy_0);
      logic_RendererEnable_RendererEnable_1.Out -= new RendererEnable.uScriptEventHandler(RendererEnable_Out_1);
      logic_RendererDisable_RendererDisable_5.Out -= new RendererDisable.uScriptEventHandler(RendererDisable_Out_5);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OnOut -= new System.EventHandler(uScriptAct_ToggleComponent_OnOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.OffOut -= new System.EventHandler(uScriptAct_ToggleComponent_OffOut_8);
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.ToggleOut -= new System.EventHandler(uScriptAct_ToggleComponent_ToggleOut_8);
   }
   
   /// <summary>
   /// Each handler adapts a node event's signature to a parameterless Relay method; the Relay
   /// methods hold the graph's wiring.
   /// </summary>
   private void uScript_GraphEvents_uScriptEnable_0(object o, System.EventArgs e) {
      Relay_uScriptEnable_0();
   }
   
   private void uScript_GraphEvents_uScriptDisable_0(object o, System.EventArgs e) {
      Relay_uScriptDisable_0();
   }
   
   private void uScript_GraphEvents_uScriptDestroy_0(object o, System.EventArgs e) {
      Relay_uScriptDestroy_0();
   }
   
   private void RendererEnable_Out_1(object o, RendererEnable.LogicEventArgs e) {
      Relay_Out_1();
   }
   
   private void RendererDisable_Out_5(object o, RendererDisable.LogicEventArgs e) {
      Relay_Out_5();
   }
   
   private void uScriptAct_ToggleComponent_OnOut_8(object o, System.EventArgs e) {
      Relay_OnOut_8();
   }
   
   private void uScriptAct_ToggleComponent_OffOut_8(object o, System.EventArgs e) {
      Relay_OffOut_8();
   }
   
   private void uScriptAct_ToggleComponent_ToggleOut_8(object o, System.EventArgs e) {
      Relay_ToggleOut_8();
   }
   
   /// <summary>
   /// Chain entry: the graph's enable event leads to RendererDisable with group 4.
   /// </summary>
   private void Relay_uScriptEnable_0() {
      Relay_In_5();
   }
   
   private void Relay_uScriptDisable_0() {
   }
   
   private void Relay_uScriptDestroy_0() {
   }
   
   /// <summary>
   /// RendererEnable finishing leads to starting particle emission.
   /// </summary>
   private void Relay_Out_1() {
      Relay_StartEmitting_3();
   }
   
   /// <summary>
   /// Second action: runs RendererEnable with group 1; the next step follows only through its Out
   /// event, handled by RendererEnable_Out_1.
   /// </summary>
   private void Relay_In_1() {
      {
         int value = logic_RendererEnable_UseGroup_1;
      logic_RendererEnable_RendererEnable_1.In(value);
      }
   }
   
   /// <summary>
   /// Refreshes the target buffer from RendererGroup2, starts emission on it, and continues to the
   /// Animator step only when the node's Out reads true after the call. Example: a buffer of length
   /// 0 and a list of 3 objects resizes the buffer to 3 and copies all 3; a later list of 2 shrinks
   /// it to 2.
   /// </summary>
   private void Relay_StartEmitting_3() {
      {
         System.Array getPropertyList = property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Get_Refresh();
         
         // Offset where this list's copy begins; with a single source list it is 0, so the buffer
         // length ends up equal to the list length.
         int propertyCount = 0;
         if (logic_uScriptAct_Particles_Target_3.Length != propertyCount + getPropertyList.Length)
         {
            // Reallocates only on a length change; when lengths already match, the copy below
            // overwrites the existing buffer in place.
            System.Array.Resize(ref logic_uScriptAct_Particles_Target_3, propertyCount + getPropertyList.Length);
         }
         System.Array.Copy(getPropertyList, 0, logic_uScriptAct_Particles_Target_3, propertyCount, getPropertyList.Length);
         propertyCount += getPropertyList.Length;
      }
      bool clear = logic_uScriptAct_Particles_ClearParticles_3;
      logic_uScriptAct_Particles_uScriptAct_Particles_3.StartEmitting( logic_uScriptAct_Particles_Target_3, clear );
      bool test = logic_uScriptAct_Particles_uScriptAct_Particles_3.Out;
      if (test == true)
         {
            Relay_In_7();
         }
   }
   
   private void Relay_StopEmitting_3() {
      {
         System.Array getPropertyList = property_RendererGroup2_Detox_ScriptEditor_Parameter_RendererGroup2_4_Get_Refresh();
         
         int propertyCount = 0;
         if (logic_uScriptAct_Particles_Target_3.Length != propertyCount + getPropertyList.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_Particles_Target_3, propertyCount + getPropertyList.Length);
         }
         System.Array.Copy(getPropertyList, 0, logic_uScriptAct_Particles_Target_3, propertyCount, getPropertyList.Length);
         propertyCount += getPropertyList.Length;
      }
      bool clear = logic_uScriptAct_Particles_ClearParticles_3;
      logic_uScriptAct_Particles_uScriptAct_Particles_3.StopEmitting( logic_uScriptAct_Particles_Target_3, clear );
      bool test = logic_uScriptAct_Particles_uScriptAct_Particles_3.Out;
      if (test == true)
         {
            Relay_In_7();
         }
   }
   
   /// <summary>
   /// RendererDisable finishing leads to RendererEnable.
   /// </summary>
   private void Relay_Out_5() {
      Relay_In_1();
   }
   
   /// <summary>
   /// First action in the chain, reached from the graph's enable event.
   /// </summary>
   private void Relay_In_5() {
      {
         int value = logic_RendererDisable_UseGroup_5;
      logic_RendererDisable_RendererDisable_5.In(value);
      }
   }
   
   /// <summary>
   /// Refreshes the buffer from AnimatorList, sets the bool parameter "Locked" to false on those
   /// objects, and goes on to TurnOn only when the node's Out reads true; an empty AnimatorList
   /// still reaches the call with a zero-length target array.
   /// </summary>
   private void Relay_In_7() {
      {
         System.Array getPropertyList = property_AnimatorList_Detox_ScriptEditor_Parameter_AnimatorList_6_Get_Refresh();
         
         int propertyCount = 0;
         if (logic_uScriptAct_AnimatorSetParameterBool_Target_7.Length != propertyCount + getPropertyList.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_AnimatorSetParameterBool_Target_7, propertyCount + getPropertyList.Length);
         }
         System.Array.Copy(getPropertyList, 0, logic_uScriptAct_AnimatorSetParameterBool_Target_7, propertyCount, getPropertyList.Length);
         propertyCount += getPropertyList.Length;
      }
      String name = logic_uScriptAct_AnimatorSetParameterBool_Name_7;
      bool value = logic_uScriptAct_AnimatorSetParameterBool_Value_7;
      logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7.In( logic_uScriptAct_AnimatorSetParameterBool_Target_7, name, value );
      bool test = logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_7.Out;
      if (test == true)
         {
            Relay_TurnOn_8();
         }
   }
   
   private void Relay_OnOut_8() {
   }
   
   private void Relay_OffOut_8() {
   }
   
   private void Relay_ToggleOut_8() {
   }
   
   /// <summary>
   /// Final step of the chain: refreshes the buffer from GameObjectList, then turns on the named
   /// component on those objects.
   /// </summary>
   private void Relay_TurnOn_8() {
      {
         System.Array getPropertyList = property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh();
         
         int propertyCount = 0;
         if (logic_uScriptAct_ToggleComponent_Target_8.Length != propertyCount + getPropertyList.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, propertyCount + getPropertyList.Length);
         }
         System.Array.Copy(getPropertyList, 0, logic_uScriptAct_ToggleComponent_Target_8, propertyCount, getPropertyList.Length);
         propertyCount += getPropertyList.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOn(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
   }
   
   private void Relay_TurnOff_8() {
      {
         System.Array getPropertyList = property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh();
         
         int propertyCount = 0;
         if (logic_uScriptAct_ToggleComponent_Target_8.Length != propertyCount + getPropertyList.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, propertyCount + getPropertyList.Length);
         }
         System.Array.Copy(getPropertyList, 0, logic_uScriptAct_ToggleComponent_Target_8, propertyCount, getPropertyList.Length);
         propertyCount += getPropertyList.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.TurnOff(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
   }
   
   private void Relay_Toggle_8() {
      {
         System.Array getPropertyList = property_GameObjectList_Detox_ScriptEditor_Parameter_GameObjectList_9_Get_Refresh();
         
         int propertyCount = 0;
         if (logic_uScriptAct_ToggleComponent_Target_8.Length != propertyCount + getPropertyList.Length)
         {
            System.Array.Resize(ref logic_uScriptAct_ToggleComponent_Target_8, propertyCount + getPropertyList.Length);
         }
         System.Array.Copy(getPropertyList, 0, logic_uScriptAct_ToggleComponent_Target_8, propertyCount, getPropertyList.Length);
         propertyCount += getPropertyList.Length;
      }
      logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_8.Toggle(logic_uScriptAct_ToggleComponent_Target_8, logic_uScriptAct_ToggleComponent_ComponentName_8);
   }
}
