/*
 * Wraps a Wolf1Action instance as a Unity component so it can sit on a GameObject, and forwards
 * each Unity lifecycle callback to the method of the same name on that instance. The public
 * properties read and write the instance's fields, so values set in the Inspector or from other
 * scripts land directly on it. Awake must run before the other callbacks, since it also binds the
 * instance to this component's GameObject through SetParent.
 */
using System;
using DRARITEC.EntitySystem.States;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/Wolf1Action")]
public class Wolf1Action_Component : uScriptCode
{
    /// <summary>
    /// Created together with the component, so it exists before Awake. The properties below and
    /// every lifecycle forwarder go through this single instance.
    /// </summary>
    public Wolf1Action ExposedVariables = new Wolf1Action();
    /// <summary>
    /// Each property is a pass-through with no storage of its own. Changing one at runtime changes
    /// the value the Wolf1Action logic sees from then on.
    /// </summary>
    public EntitiesStates ShowState
    {
        get
        {
            return this.ExposedVariables.ShowState;
        }
        set
        {
            this.ExposedVariables.ShowState = value;
        }
    }
    public EntitiesStates HideState
    {
        get
        {
            return this.ExposedVariables.HideState;
        }
        set
        {
            this.ExposedVariables.HideState = value;
        }
    }
    public GameObject GoToPoint
    {
        get
        {
            return this.ExposedVariables.GoToPoint;
        }
        set
        {
            this.ExposedVariables.GoToPoint = value;
        }
    }
    public EntitiesStates ActionOffState
    {
        get
        {
            return this.ExposedVariables.ActionOffState;
        }
        set
        {
            this.ExposedVariables.ActionOffState = value;
        }
    }
    public GameObject GoToPoint2
    {
        get
        {
            return this.ExposedVariables.GoToPoint2;
        }
        set
        {
            this.ExposedVariables.GoToPoint2 = value;
        }
    }
    public GameObject LookAt
    {
        get
        {
            return this.ExposedVariables.LookAt;
        }
        set
        {
            this.ExposedVariables.LookAt = value;
        }
    }
    public GameObject LookAt2
    {
        get
        {
            return this.ExposedVariables.LookAt2;
        }
        set
        {
            this.ExposedVariables.LookAt2 = value;
        }
    }
    public bool GoTo2
    {
        get
        {
            return this.ExposedVariables.GoTo2;
        }
        set
        {
            this.ExposedVariables.GoTo2 = value;
        }
    }
    public GameObject Wolf
    {
        get
        {
            return this.ExposedVariables.Wolf;
        }
        set
        {
            this.ExposedVariables.Wolf = value;
        }
    }
    private void Awake()
    {
        this.useGUILayout = false;
        this.ExposedVariables.Awake();
        // SetParent runs only after the instance's own Awake, so the GameObject is handed over
        // second.
        this.ExposedVariables.SetParent(this.gameObject);
        // Compares a fixed version tag with the running uScript runtime. On a mismatch it logs an
        // error, drops the instance and pauses the editor through Debug.Break.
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
