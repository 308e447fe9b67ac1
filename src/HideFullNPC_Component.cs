/*
 * A Unity component that owns a HideFullNPC instance, gives it this GameObject as parent, and
 * forwards Awake, Start, OnEnable, OnDisable, Update and OnDestroy to it.
 */
using UnityEngine;
[UnityEngine.AddComponentMenu("uScript/Graphs/HideFullNPC")]
public class HideFullNPC_Component : uScriptCode
{
   public HideFullNPC ExposedVariables = new HideFullNPC();
   /// <summary>
   /// The instance's Awake runs before SetParent, so its handlers are subscribed before the owner
   /// is known. If the runtime version differs, the error is logged, the instance reference is
   /// cleared and the editor is paused.
   /// </summary>
   void Awake()
   {
      useGUILayout = false;
   ExposedVariables.Awake();
      ExposedVariables.SetParent(gameObject);
      //Check for version mismatch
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
