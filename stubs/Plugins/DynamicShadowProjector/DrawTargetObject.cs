// Stands in for Dynamic Shadow Projector's DrawTargetObject: the shadow caster and the transform that gives the
// shadow's direction.
using UnityEngine;

namespace DynamicShadowProjector
{
    public class DrawTargetObject : MonoBehaviour
    {
        public Transform targetDirection;
    }
}
