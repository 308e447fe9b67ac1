using UnityEngine;

/// <summary>
/// The object a lemming faces when it goes into its hollow.
/// </summary>
public class LemmingHollowHelper_Component : MonoBehaviour
{
    public GameObject LookAt;
}
