using DRARITEC.EntitySystem.States;
using UnityEngine;

/// <summary>
/// Settings of a wisp NPC for WispNPCDissapearState: the state it goes to when hidden and the
/// object whose animator plays the effect.
/// </summary>
public class WispHelper_Component : MonoBehaviour
{
    public EntitiesStates HideState;
    public GameObject FXAnimator;
}
