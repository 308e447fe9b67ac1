/*
 * Unity component that hosts a CameraTriggerCheck graph and forwards each lifecycle callback to
 * it.
 */
using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/CameraTriggerCheck")]
public class CameraTriggerCheck_Component : uScriptCode
{
	/// <summary>
	/// Created with the component; Awake calls its Awake and then SetParent before Unity calls
	/// OnEnable.
	/// </summary>
	public CameraTriggerCheck ExposedVariables = new CameraTriggerCheck();
	
	public CameraTriggerCheck_Component()
    {
    }
	
	private void Awake () 
	{ 
		this.useGUILayout = false; 
		ExposedVariables.Awake();
		ExposedVariables.SetParent(this.gameObject);
		// If the runtime version string differs, it logs an error, drops the graph and pauses the
		// editor.
		if("1.CMR" != uScript_MasterComponent.Version)
		{
			uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
			this.ExposedVariables = null;
			Debug.Break();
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
}
