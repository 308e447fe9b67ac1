using UnityEngine;

/// <summary>
/// Marks a wisp's spline walk. WispActiveState switches it on and WispInactiveState off, through
/// uScriptAct_ToggleComponent by this type's name.
/// </summary>
public class SplineWalkerState_Component : MonoBehaviour
{
}
