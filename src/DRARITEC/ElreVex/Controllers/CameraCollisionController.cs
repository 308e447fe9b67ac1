/*
 * Tracks which camera modifier volumes this trigger body currently overlaps and, each frame the
 * first brain's active camera is a mixing camera, hands that set with this transform to the mixing
 * camera's controller. Enter and Stay both add modifiers without duplicates, Exit removes them,
 * and whichever callback runs first creates the list.
 */
using System.Collections.Generic;
using Cinemachine;
using UnityDI.SceneObjectBinding;
using UnityEngine;
namespace DRARITEC.ElreVex.Controllers {
    [RequireComponent(typeof(Collider))]
    [RequireComponent(typeof(Rigidbody))]
    public class CameraCollisionController : SceneObject {
        /// <summary>
        /// Null until the first trigger callback; Update skips it while null or empty.
        /// </summary>
        private List<CameraModifierController> _modifierControllers;
        private void OnTriggerEnter(Collider other) {
            if(_modifierControllers == null) {
                _modifierControllers = new List<CameraModifierController>();
            }
            var modifier = other.GetComponent<CameraModifierController>();
            if(modifier != null && !_modifierControllers.Contains(modifier)) {
                _modifierControllers.Add(modifier);
            }
        }
        /// <summary>
        /// Adding on Stay also picks up overlaps whose enter event was not seen.
        /// </summary>
        private void OnTriggerStay(Collider other) {
            if(_modifierControllers == null) {
                _modifierControllers = new List<CameraModifierController>();
            }
            var modifier = other.GetComponent<CameraModifierController>();
            if(modifier != null && !_modifierControllers.Contains(modifier)) {
                _modifierControllers.Add(modifier);
            }
        }
        private void OnTriggerExit(Collider other) {
            if(_modifierControllers == null) {
                _modifierControllers = new List<CameraModifierController>();
            }
            var modifier = other.GetComponent<CameraModifierController>();
            // Objects without a modifier component, or not in the list, are ignored.
            if(modifier != null && _modifierControllers.Contains(modifier)) {
                _modifierControllers.Remove(modifier);
            }
        }
        private void Update() {
            if(CinemachineCore.Instance == null) {
                Debug.LogError("Can't find CinemachineCore!");
                return;
            }
            // Only brain index 0 is consulted.
            CinemachineBrain brain = CinemachineCore.Instance.GetActiveBrain(0);
            if(brain == null) {
                return;
            }
            if(brain.ActiveVirtualCamera is CinemachineMixingCamera) {
            	var mixingCamera = brain.ActiveVirtualCamera.VirtualCameraGameObject.GetComponent<MixingCameraController>();
            	// An empty list is never passed on, so the mixing camera is not called once every
            	// modifier has been exited.
            	if(mixingCamera != null && _modifierControllers != null && _modifierControllers.Count > 0)
                {
                    mixingCamera.SetModifiers(_modifierControllers,transform);
                }
            }
        }
    }
}
