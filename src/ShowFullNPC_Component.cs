/*
 * Unity component that owns one ShowFullNPC graph instance and forwards its lifecycle calls to it.
 */
using System;


/// <summary>
/// Lists the component under uScript/Graphs in the editor's component menu.
/// </summary>
[UnityEngine.AddComponentMenu("uScript/Graphs/ShowFullNPC")]
public class ShowFullNPC_Component : uScriptCode
{
   // this should be serialized, so your settings stay on recompile.
   /// <summary>Use to access the graph instance exposed parameters.</summary>
   public ShowFullNPC ExposedVariables = new ShowFullNPC();
   
   public ShowFullNPC_Component()
   {
   }

   /// <summary>
   /// Wires the graph's node events, then gives it this GameObject as owner, before OnEnable starts
   /// the chain. A runtime version other than "1.CMR" logs an error, drops the instance and pauses
   /// the editor.
   /// </summary>
   void Awake()
   {
      useGUILayout = false;
      ExposedVariables.Awake();
      ExposedVariables.SetParent(gameObject);
      if ("1.CMR" != uScript_MasterComponent.Version)
      {
         uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
         ExposedVariables = null;
         UnityEngine.Debug.Break();    
      }
   }
   void Start()
   {
      ExposedVariables.Start();
   }
   
   void OnEnable()
   {
      ExposedVariables.OnEnable();
   }
   
   void OnDisable()
   {
      ExposedVariables.OnDisable();
   }
   
   void Update()
   {
      ExposedVariables.Update();
   }
   
   void OnDestroy()
   {
      ExposedVariables.OnDestroy();
   } 
}
