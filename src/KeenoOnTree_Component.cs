/*
 * Unity component that owns one KeenoOnTree instance and forwards Awake, Start, OnEnable,
 * OnDisable, Update and OnDestroy to it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[AddComponentMenu("uScript/Graphs/KeenoOnTree")]
public class KeenoOnTree_Component : uScriptCode
{
    public KeenoOnTree ExposedVariables = new KeenoOnTree();
    
    /// <summary>
    /// The graph's Awake subscribes its handlers before SetParent binds it to this GameObject; a
    /// runtime version mismatch logs an error, drops the graph and pauses the editor through
    /// Debug.Break.
    /// </summary>
    private void Awake()
    {
        base.useGUILayout = false;
        ExposedVariables.Awake();
        ExposedVariables.SetParent(base.gameObject);
        if (uScript_MasterComponent.Version != "1.CMR")
        {
            uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
            this.ExposedVariables = null;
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
