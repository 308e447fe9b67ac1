/*
 * When the virtual camera controller on the same GameObject finishes entity initialization, tilts
 * it to a configured local rotation if the main camera's aspect ratio is 4:3.
 */
using System.Globalization;
using Cinemachine;
using DRARITEC.ElreVex.Controllers;
using UnityEngine;
namespace DRARITEC.ElreVex.Controllers {
    [RequireComponent(typeof(VirtualCameraController))]
    public class CameraHubChanger : MonoBehaviour {
        [SerializeField] private Vector3 _newCameraRotation = new Vector3(5f, 185f, 0f);

        private VirtualCameraController _cameraController;
        
        private void Awake () {
            _cameraController = GetComponent<VirtualCameraController>();
            // Subscribed in Awake so the handler is in place before the entity is initialized.
            _cameraController.EntityInitilized += CameraControllerOnEntityInitilized;
        }

        private void CameraControllerOnEntityInitilized() {
            if (Is4by3AspectRatio()) {
                _cameraController.transform.localRotation = Quaternion.Euler(_newCameraRotation);
            }
        }
        
        private bool Is4by3AspectRatio() {
            float aspectRatio = Camera.main.aspect;
            // Formats to two decimals and keeps four characters: 1.3333 gives "1.33" and counts as
            // 4:3, while 1.7778 gives "1.78".
            string showAspectRatio = aspectRatio.ToString("F2", CultureInfo.InvariantCulture).Substring(0, 4);

            bool is4by3 = showAspectRatio == "1.33";

            return is4by3;
        }
    }
}
