/*
 * Owns a WispActiveState graph and forwards each Unity lifecycle callback to it, binding the graph
 * to this GameObject in Awake.
 */
using UnityEngine;
using System;

[AddComponentMenu("uScript/Graphs/WispActiveState")]
public class WispActiveState_Component : uScriptCode {
   public WispActiveState ExposedVariables = new WispActiveState();
   public WispActiveState_Component() {
   }
   
   void Awake() {
      base.useGUILayout = false;
      ExposedVariables.Awake();
      ExposedVariables.SetParent( this.gameObject );
      // A runtime version other than the one the graph was generated for logs an error, drops the
      // graph and pauses the editor through Debug.Break.
      if ("1.CMR" != uScript_MasterComponent.Version)
      {
         uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
         this.ExposedVariables = null;
         UnityEngine.Debug.Break();
      }
   }
   
   void Start() {
      ExposedVariables.Start();
   }
   
   void OnEnable() {
      ExposedVariables.OnEnable();
   }
   
   void OnDisable() {
      ExposedVariables.OnDisable();
   }
   
   void Update() {
      ExposedVariables.Update();
   }
   
   void OnDestroy() {
      ExposedVariables.OnDestroy();
   }
}
