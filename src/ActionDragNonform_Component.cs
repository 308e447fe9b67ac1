using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/ActionDragNonform")]
public class ActionDragNonform_Component : uScriptCode
{
    /// <summary>
    /// Holds the ActionDragNonform graph and forwards each Unity lifecycle call to it.
    /// </summary>
    public ActionDragNonform ExposedVariables = new ActionDragNonform();
    /// <summary>
    /// These properties read and write the graph's own fields, so a value set here is the value the
    /// graph uses.
    /// </summary>
    public UnityEngine.Vector2 DeltaPos2
    {
        get
        {
            return this.ExposedVariables.DeltaPos2;
        }
        set
        {
            this.ExposedVariables.DeltaPos2 = value;
        }
    }
    public System.Single LostProgressTime
    {
        get
        {
            return this.ExposedVariables.LostProgressTime;
        }
        set
        {
            this.ExposedVariables.LostProgressTime = value;
        }
    }
    public System.String Sound
    {
        get
        {
            return this.ExposedVariables.Sound;
        }
        set
        {
            this.ExposedVariables.Sound = value;
        }
    }
    public System.Boolean Sound_From_Caller
    {
        get
        {
            return this.ExposedVariables.Sound_From_Caller;
        }
        set
        {
            this.ExposedVariables.Sound_From_Caller = value;
        }
    }
    private void Awake()
    {
        this.useGUILayout = false;
        // The graph's Awake runs before SetParent, so at that point it has no parent object yet.
        this.ExposedVariables.Awake();
        this.ExposedVariables.SetParent(this.gameObject);
        // If the runtime version differs from the one this code was built for, the error is
        // logged, the graph is cleared and the editor is paused.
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
