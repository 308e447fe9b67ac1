// Stands in for Advanced FPS Counter's AFPSCounter: the on-screen counter object (nothing is drawn here).
using UnityEngine;

namespace CodeStage.AdvancedFPSCounter
{
    public class AFPSCounter : MonoBehaviour
    {
    }
}
