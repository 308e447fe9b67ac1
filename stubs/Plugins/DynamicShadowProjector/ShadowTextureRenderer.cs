// Stands in for Dynamic Shadow Projector's ShadowTextureRenderer: renders the shadow texture (nothing is drawn here).
using UnityEngine;

namespace DynamicShadowProjector
{
    public class ShadowTextureRenderer : MonoBehaviour
    {
    }
}
