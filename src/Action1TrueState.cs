using System;
using UnityEngine;

/// <summary>
/// Nested graph that sets the Animator bool named ActionName to true on every target, then raises
/// Out.
/// </summary>
[Serializable]
[FriendlyName("Action1TrueState", "")]
[NodePath("Graphs")]
public class Action1TrueState : uScriptLogic
{
    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    private GameObject parentGameObject = null;
    private uScriptAct_AnimatorSetParameterBool logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_0 = new uScriptAct_AnimatorSetParameterBool();
    private GameObject[] logic_uScriptAct_AnimatorSetParameterBool_Target_0 = new GameObject[0];
    private string logic_uScriptAct_AnimatorSetParameterBool_Name_0 = string.Empty;
    private bool logic_uScriptAct_AnimatorSetParameterBool_Value_0 = true;

    public class LogicEventArgs : EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_0.SetParent(g);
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
    public void In([FriendlyName("ActionName", "")] string ActionName, [FriendlyName("Target", "")] GameObject[] Target)
    {
        logic_uScriptAct_AnimatorSetParameterBool_Name_0 = ActionName;
        logic_uScriptAct_AnimatorSetParameterBool_Target_0 = Target;
        Relay_In_0();
    }

    private void Relay_In_0()
    {
        logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_0.In(logic_uScriptAct_AnimatorSetParameterBool_Target_0, logic_uScriptAct_AnimatorSetParameterBool_Name_0, logic_uScriptAct_AnimatorSetParameterBool_Value_0);
        if (logic_uScriptAct_AnimatorSetParameterBool_uScriptAct_AnimatorSetParameterBool_0.Out)
        {
            Relay_Out_1();
        }
    }

    private void Relay_Out_1()
    {
        if (null != Out)
        {
            Out(this, new LogicEventArgs());
        }
    }
}
