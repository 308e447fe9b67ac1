using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/AnimationSound")]
public class AnimationSound_Component : uScriptCode
{
    /// <summary>
    /// Holds the AnimationSound graph and forwards each Unity lifecycle call to it.
    /// </summary>
    public AnimationSound ExposedVariables = new AnimationSound();
    /// <summary>
    /// Each property reads and writes the graph's field of the same name. Nothing is cached on the
    /// component.
    /// </summary>
    public bool LoopSound
    {
        get
        {
            return this.ExposedVariables.LoopSound;
        }
        set
        {
            this.ExposedVariables.LoopSound = value;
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
    public System.String Sound2
    {
        get
        {
            return this.ExposedVariables.Sound2;
        }
        set
        {
            this.ExposedVariables.Sound2 = value;
        }
    }
    public bool LoopSound2
    {
        get
        {
            return this.ExposedVariables.LoopSound2;
        }
        set
        {
            this.ExposedVariables.LoopSound2 = value;
        }
    }
    /// <summary>
    /// The graph receives this same GameObject reference, so later changes to that object are
    /// visible to the graph.
    /// </summary>
    public UnityEngine.GameObject SoundSourceObject
    {
        get
        {
            return this.ExposedVariables.SoundSourceObject;
        }
        set
        {
            this.ExposedVariables.SoundSourceObject = value;
        }
    }
    public System.Single SoundFadeOutTime
    {
        get
        {
            return this.ExposedVariables.SoundFadeOutTime;
        }
        set
        {
            this.ExposedVariables.SoundFadeOutTime = value;
        }
    }
    public bool UseSound2
    {
        get
        {
            return this.ExposedVariables.UseSound2;
        }
        set
        {
            this.ExposedVariables.UseSound2 = value;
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
