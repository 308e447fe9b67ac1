using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.Unity.Extensions {
    public static class TransformExtensions {
        /// <summary>
        /// The direct children, in sibling order.
        /// </summary>
        public static IEnumerable<Transform> GetChildren(this Transform transform) {
            for (var i = 0; i < transform.childCount; i++) {
                yield return transform.GetChild(i);
            }
        }

        /// <summary>
        /// Moves under the new parent keeping the local position, rotation and scale.
        /// </summary>
        public static void Reparent(this Transform transform, Transform parent) {
            transform.SetParent(parent, false);
        }
    }
}
