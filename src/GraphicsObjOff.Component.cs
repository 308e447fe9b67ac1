using System;

[UnityEngine.AddComponentMenu("uScript/Graphs/GraphicsObjOff")]
public class GraphicsObjOff_Component : uScriptCode
{
    public GraphicsObjOff ExposedVariables = new GraphicsObjOff();
    public GraphicsObjOff_Component()
    {
    }
    /// <summary>
    /// SetParent runs after the graph's own Awake. If the runtime version is not "1.CMR", the graph
    /// is dropped, an error is logged and the editor is paused.
    /// </summary>
    private void Awake()
    {
        // Turns off Unity's GUI layout pass for this component.
        this.useGUILayout = false;
        ExposedVariables.Awake();
        ExposedVariables.SetParent(this.gameObject);
        if ( "1.CMR" != uScript_MasterComponent.Version )
        {
            uScriptDebug.Log( "The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error );
            ExposedVariables = null;
            UnityEngine.Debug.Break();
        }
    }
    // Use this for initialization
    private void Start()
    {
        ExposedVariables.Start();
    }
    // this function is called when the object becomes enabled and active
    private void OnEnable()
    {
        ExposedVariables.OnEnable();
    }
    // this function is called when the object becomes disabled and inactive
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
