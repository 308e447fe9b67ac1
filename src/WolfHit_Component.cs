/*
 * Attaches a WolfHit graph to a GameObject and forwards each Unity lifecycle callback to it. Awake
 * runs the graph's Awake, then SetParent with this GameObject, then checks the runtime version. On
 * a mismatch it logs an error, drops the graph and pauses the editor.
 */
using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/WolfHit")]
public class WolfHit_Component : uScriptCode
{
    public WolfHit ExposedVariables = new WolfHit();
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
