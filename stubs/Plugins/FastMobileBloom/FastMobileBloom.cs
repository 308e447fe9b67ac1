// Stands in for the FastMobileBloom camera effect (nothing is drawn here; it keeps its enabled state).
using UnityEngine;

public class FastMobileBloom : MonoBehaviour
{
}
