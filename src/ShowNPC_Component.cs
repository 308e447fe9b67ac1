/*
 * Hosts a ShowNPC graph on a GameObject and forwards each Unity lifecycle call to it. Awake sets
 * the graph's parent and checks the runtime version.
 */
using UnityEngine;

[UnityEngine.AddComponentMenu("uScript/Graphs/ShowNPC")]
public class ShowNPC_Component : uScriptCode
{

   public ShowNPC ExposedVariables = new ShowNPC();


   void Awake()
   {
      useGUILayout = false;

      ExposedVariables.Awake();
      // Runs after the graph's own Awake, so its handlers are attached before the owner is
      // assigned.
      ExposedVariables.SetParent(gameObject);
      // Compares against a fixed version string. On a mismatch, it logs an error, drops the graph
      // and pauses the editor.
      if ("1.CMR" != uScript_MasterComponent.Version)
      {
         uScriptDebug.Log( "The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error );
         ExposedVariables = null;
         Debug.Break();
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
