using UnityEngine;

/// <summary>
/// Shared state of the special actions, kept on the "_uScript" master object: the current target
/// and the item number that TargetFly reads and writes.
/// </summary>
public class SpecialActionGlobal_Component : MonoBehaviour
{
    public GameObject Target;
    public int ItemInt;
}
