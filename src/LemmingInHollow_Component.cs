/// <summary>
/// Hosts the LemmingInHollow graph as a Unity component and forwards each lifecycle message to
/// ExposedVariables. Awake wires the graph, gives it this GameObject as parent, then checks the
/// runtime version. On a mismatch it logs an error, drops the graph and pauses the editor.
/// </summary>
[UnityEngine.AddComponentMenu("uScript/Graphs/LemmingInHollow")]
public class LemmingInHollow_Component : uScriptCode {
    public LemmingInHollow ExposedVariables = new LemmingInHollow();
    
    public LemmingInHollow_Component() {
    }
    
    void Awake() {
        this.useGUILayout = false;
        ExposedVariables.Awake();
        ExposedVariables.SetParent(gameObject);
        if (uScript_MasterComponent.Version != "1.CMR") {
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
