using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Nested graph that turns on the renderers of every group of the owner's RendererListHelper_Component, then raises Out.
/// </summary>
[Serializable]
[FriendlyName("RenderAllEnable", "")]
[NodePath("Graphs")]
public class RenderAllEnable : uScriptLogic
{
    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    private GameObject parentGameObject = null;
    private GameObject owner_Connection_0 = null;
    private uScriptAct_ToggleComponent logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1 = new uScriptAct_ToggleComponent();
    private GameObject[] logic_uScriptAct_ToggleComponent_Target_1 = new GameObject[0];
    private string[] logic_uScriptAct_ToggleComponent_ComponentName_1 = new string[] { "Renderer" };

    public class LogicEventArgs : EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        owner_Connection_0 = parentGameObject;
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.SetParent(g);
    }

    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
    }

    [FriendlyName("In", "")]
    public void In()
    {
        RendererListHelper_Component helper = null != owner_Connection_0 ? owner_Connection_0.GetComponent<RendererListHelper_Component>() : null;
        if (null == helper)
        {
            uScriptDebug.Log("Can't find RendererListHelper_Component on " + owner_Connection_0, uScriptDebug.Type.Warning);
            return;
        }
        var all = new List<GameObject>();
        for (int group = 1; group <= 4; group++)
        {
            all.AddRange(helper.GetGroup(group));
        }
        logic_uScriptAct_ToggleComponent_Target_1 = all.ToArray();
        Relay_TurnOn_1();
    }

    private void Relay_TurnOn_1()
    {
        logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.TurnOn(logic_uScriptAct_ToggleComponent_Target_1, logic_uScriptAct_ToggleComponent_ComponentName_1);
        if (logic_uScriptAct_ToggleComponent_uScriptAct_ToggleComponent_1.Out)
        {
            Relay_Out_2();
        }
    }

    private void Relay_Out_2()
    {
        if (null != Out)
        {
            Out(this, new LogicEventArgs());
        }
    }
}
