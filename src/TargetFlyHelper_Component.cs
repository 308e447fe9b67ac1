using UnityEngine;

/// <summary>
/// Holds the fly targets of a flying NPC. The TargetFly, FlySuccess and Keeno graphs read and
/// write them on their owner.
/// </summary>
public class TargetFlyHelper_Component : MonoBehaviour
{
    public GameObject Target;
    public GameObject TargetFlayKeeno;
    public GameObject TargetHitFoFeo;
}
