/*
 * Unity component that hosts one WispSwampCuba1Unlock graph, forwards Awake, Start, OnEnable,
 * OnDisable, Update and OnDestroy to it, and attaches the graph to this GameObject during Awake.
 */
using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/WispSwampCuba1Unlock")]
public class WispSwampCuba1Unlock_Component : uScriptCode
{
    public WispSwampCuba1Unlock ExposedVariables = new WispSwampCuba1Unlock();
    
    void Awake()
    {
        useGUILayout = false;
        ExposedVariables.Awake();//Detox: Create On Startup Node 
        // The graph's Awake runs before SetParent, so its graph-event handlers exist and its owner
        // is set before Unity calls OnEnable.
        ExposedVariables.SetParent(gameObject);
        // On a runtime version mismatch it logs an error, drops the graph instance and pauses the
        // editor through Debug.Break.
        if ("1.CMR" != uScript_MasterComponent.Version)
        {
            uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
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
