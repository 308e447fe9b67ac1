using UnityEngine;
using System;

/// <summary>
/// This is an auto generated file, any changes during code generation will be reverted back to its original state.
/// </summary>
[AddComponentMenu("uScript/Graphs/LemmingOutHollow")]
public class LemmingOutHollow_Component : uScriptCode
{
   
   public LemmingOutHollow ExposedVariables = new LemmingOutHollow();
      
   void Awake ()
   {
      useGUILayout = false;
      // The graph's Awake runs before SetParent, so no parent is set during it.
      ExposedVariables.Awake();
      ExposedVariables.SetParent(gameObject);
      // On a runtime version mismatch the graph is dropped and the editor paused. Awake and
      // SetParent have already run by then.
      if("1.CMR" != uScript_MasterComponent.Version)
      {
          uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
          ExposedVariables = null;
          Debug.Break();
      }
   }
      
   void Start ()
   {
      ExposedVariables.Start();
   }
   
   void OnEnable ()
   {
      ExposedVariables.OnEnable();
   }
   
   void OnDisable ()
   {
      ExposedVariables.OnDisable();
   }
   
   void Update ()
   {
      ExposedVariables.Update();
   }
   
   void OnDestroy ()
   {
      ExposedVariables.OnDestroy();
   }
}
