/*
 * Turns its object every frame so it faces the main camera.
 */
using UnityEngine;

namespace DRARITEC.ElreVex.Tools
{
    public class LookAtCamera : MonoBehaviour
    {
        private void Update()
        {
            transform.LookAt(Camera.main.transform);
        }
    }
}
