// Stands in for HighlightingSystem's Highlighter: whether the object is highlighted constantly and drawn over others.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        public bool constant;
        public bool overlay;
    }
}
