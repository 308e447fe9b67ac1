/*
 * Unity component that owns one NPCDialog1 graph and forwards its lifecycle callbacks to it.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[AddComponentMenu("uScript/Graphs/NPCDialog1")]
public class NPCDialog1_Component : uScriptCode
{

	public NPCDialog1 ExposedVariables = new NPCDialog1();
	public NPCDialog1_Component() {
	}

	void Awake() {
		useGUILayout = false;
		ExposedVariables.Awake();
		// Awake runs before SetParent, so the owner connections are set afterwards.
		ExposedVariables.SetParent(gameObject);
		// Check that the generated code matches the current version of uScript
		if ("1.CMR" != uScript_MasterComponent.Version) {
			uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
			ExposedVariables = null;
			UnityEngine.Debug.Break();
		}
	}
	void Start() {
		ExposedVariables.Start();
	}
	void OnEnable() {
		ExposedVariables.OnEnable();
	}
	void OnDisable() {
		ExposedVariables.OnDisable();
	}
	void Update() {
		ExposedVariables.Update();
	}
	void OnDestroy() {
		ExposedVariables.OnDestroy();
	}
}
