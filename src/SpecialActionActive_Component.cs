using DRARITEC.EntitySystem;
using UnityEngine;

/// <summary>
/// The special action's Active state graph: while the state runs, the action's hint and its trigger sphere are on.
/// </summary>
[AddComponentMenu("uScript/Graphs/SpecialActionActive")]
public class SpecialActionActive_Component : uScriptCode
{
    private readonly uScriptAct_SpecialActSetHint _setHint = new uScriptAct_SpecialActSetHint();

    private void OnEnable()
    {
        _setHint.In(gameObject, true);
    }

    private void OnDisable()
    {
        _setHint.In(gameObject, false);
    }
}
