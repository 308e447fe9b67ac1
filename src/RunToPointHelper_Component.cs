using UnityEngine;

/// <summary>
/// The navigation blocker that WolfScaredBoulder removes so the wolf can run off.
/// </summary>
public class RunToPointHelper_Component : MonoBehaviour
{
    public GameObject NavBlockGate;
}
