using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/TargetFly")]
public class TargetFly_Component : uScriptCode
{
    /// <summary>
    /// Holds the TargetFly graph and forwards each Unity lifecycle call to it.
    /// </summary>
    public TargetFly ExposedVariables = new TargetFly();
    private void Awake()
    {
        this.useGUILayout = false;
        this.ExposedVariables.Awake();
        this.ExposedVariables.SetParent(this.gameObject);
        if ("1.CMR" != uScript_MasterComponent.Version)
        {
            uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
            this.ExposedVariables = null;
            Debug.Break();
        }
    }
    private void Start()
    {
        this.ExposedVariables.Start();
    }
    private void OnEnable()
    {
        this.ExposedVariables.OnEnable();
    }
    private void OnDisable()
    {
        this.ExposedVariables.OnDisable();
    }
    private void Update()
    {
        this.ExposedVariables.Update();
    }
    private void OnDestroy()
    {
        this.ExposedVariables.OnDestroy();
    }
}
