using System;
[UnityEngine.AddComponentMenu("uScript/Graphs/KeenoOnRock")]
public class KeenoOnRock_Component : uScriptCode
{
   public KeenoOnRock ExposedVariables = new KeenoOnRock();
   
   #region Unity
   private void Awake()
   {
      base.useGUILayout = false;
      // Subscriptions are made here before SetParent fills the owner connections.
      ExposedVariables.Awake();
      ExposedVariables.SetParent(gameObject);
      // The runtime version must match exactly; on mismatch the error is logged, the graph is
      // dropped and Debug.Break pauses the editor.
      if("1.CMR" != uScript_MasterComponent.Version)
      {
         // if the runtime is not the same as the expected version
         // notify the developer and break so they can fix it.
         uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
         ExposedVariables = null;
         UnityEngine.Debug.Break();
      }
   }
   private void Start()
   {
      ExposedVariables.Start();
   }
   private void OnEnable()
   {
      ExposedVariables.OnEnable();
   }
   private void OnDisable()
   {
      ExposedVariables.OnDisable();
   }
   private void Update()
   {
      ExposedVariables.Update();
   }
   private void OnDestroy()
   {
      ExposedVariables.OnDestroy();
   }
   #endregion
   
}
