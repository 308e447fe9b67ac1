using UnityEngine;

/// <summary>
/// Rotations for the SetRotationState graphs: the Euler angles of each state and the object turned
/// with the owner.
/// </summary>
public class SetRotationHelper_Component : MonoBehaviour
{
    public Vector3[] Rotations = new Vector3[0];
    public GameObject Slave;
}
