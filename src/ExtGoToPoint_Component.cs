/*
 * Unity component that hosts one ExtGoToPoint instance, wires it in Awake, and forwards each
 * lifecycle call to it.
 */
using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/ExtGoToPoint")]
public class ExtGoToPoint_Component : uScriptCode
{
	public ExtGoToPoint ExposedVariables = new ExtGoToPoint();

	public ExtGoToPoint_Component() {
	}

	/// <summary>
	/// The graph's Awake runs before SetParent. On a runtime version mismatch, this logs an error,
	/// clears ExposedVariables and pauses the editor with Debug.Break.
	/// </summary>
	private void Awake() {
		base.useGUILayout = false;
		ExposedVariables.Awake();
		ExposedVariables.SetParent(gameObject);

		if ( "1.CMR" != uScript_MasterComponent.Version)
		{
			uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error); 
			ExposedVariables = null;
			Debug.Break();
		}
	}
	private void Start() {
		ExposedVariables.Start();
	}
	private void OnEnable() {
		ExposedVariables.OnEnable();
	}
	private void OnDisable() {
		ExposedVariables.OnDisable();
	}
	private void Update() {
		ExposedVariables.Update();
	}
	private void OnDestroy() {
		ExposedVariables.OnDestroy();
	}
}
