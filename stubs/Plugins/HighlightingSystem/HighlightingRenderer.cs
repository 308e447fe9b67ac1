// Stands in for HighlightingSystem's HighlightingRenderer: the camera component that draws highlights (nothing is
// drawn here; it keeps its enabled state).
using UnityEngine;

namespace HighlightingSystem
{
    public class HighlightingRenderer : MonoBehaviour
    {
    }
}
