/*
 * Keeps the object's world rotation fixed at its Awake value by restoring it after every frame's
 * updates.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI.Common {
    public class NonRotateUI : MonoBehaviour {
       void Awake() {
           _rotation = transform.rotation;
       }
       void LateUpdate() => transform.rotation = _rotation;
       Quaternion _rotation;
    }
}
