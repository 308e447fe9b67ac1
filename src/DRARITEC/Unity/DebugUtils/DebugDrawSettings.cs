/*
 * Scene component supplying the material or shader that DebugDraw uses for GL drawing.
 */
using UnityEngine;

namespace DRARITEC.Unity.DebugUtils {
    internal class DebugDrawSettings: MonoBehaviour {
        public Shader Shader;
        public Material Material;
    }
}
