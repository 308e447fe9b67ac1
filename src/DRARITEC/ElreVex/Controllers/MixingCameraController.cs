/*
 * Blends a Cinemachine mixing camera between a main child camera and modifier cameras as a tracked
 * transform moves. Each VirtCameraModifierPair joins a child VirtualCameraController with an
 * optional CameraModifierController, and the pair's list index is used as that child's weight
 * index in the mixing camera. Awake finds the main pair and reads its starting weight.
 * SetModifiers keeps the given modifiers that belong to a pair, and ApplyModifiers shifts weight
 * from the main camera to each modifier camera in range. Editor initialisation can build the pairs
 * from child cameras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cinemachine;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.Models.Cameras;
using DRARITEC.Unity.Extensions;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(CinemachineMixingCamera))]
    public class MixingCameraController : BaseVirtualCameraController<MixingCameraModel>
    {
        private CinemachineMixingCamera _cinemachineMixingCamera;
        private Transform _collisionControllerTransform;

        [SerializeField, Header("Настройки смешивания камеры")]
        private List<VirtCameraModifierPair> _cameraModifierPairs;

        [SerializeField]
        private VirtualCameraController _mainCameraController;

        /// <summary>
        /// Pair whose camera is the serialized main controller; Awake removes any modifier set on
        /// it.
        /// </summary>
        private VirtCameraModifierPair _mainPair;

        /// <summary>
        /// Main camera weight read once in Awake; this is the total that ApplyModifiers splits
        /// between the cameras on every call.
        /// </summary>
        private float _mainWeight;

        private int MainCamIndex => _cameraModifierPairs.IndexOf(_mainPair);

        private List<CameraModifierController> _appliedModifiers = new List<CameraModifierController>();

        /// <summary>
        /// Linear search that returns the index of the first pair with this modifier, or -1 if no
        /// pair has it.
        /// </summary>
        private int GetPairIndexByCameraModifier(CameraModifierController modifierController)
        {
            var modifier = _cameraModifierPairs.FirstOrDefault(x => x.CameraModifier == modifierController);

            if (modifier != null)
            {
                return _cameraModifierPairs.IndexOf(modifier);
            }

            return -1;
        }

        public override void Init(EntityDataModel dataModel, bool fromEditor = false)
        {
            if (Model == null)
            {
                Model = new MixingCameraModel();
            }

            Model.InitModel(dataModel);
            base.Init(dataModel, fromEditor);

            // Pairs are built only when Init is called from the editor.
            if (fromEditor == false)
            {
                return;
            }

            InitVirtualCameras();

        }

        /// <summary>
        /// Leaves an already filled list untouched. Otherwise it scans the direct children in
        /// order, adds a VirtualCameraController to any CinemachineVirtualCamera that lacks one,
        /// and makes the first camera found the main one.
        /// </summary>
        public void InitVirtualCameras()
        {
            if (_cameraModifierPairs != null && _cameraModifierPairs.Count > 0)
            {
                return;
            }

            _cameraModifierPairs = null;
            _cameraModifierPairs = new List<VirtCameraModifierPair>();

            foreach (var childTransform in transform.GetChildren())
            {
                var virtController = childTransform.gameObject.GetComponent<CinemachineVirtualCamera>();
                var controller = childTransform.gameObject.GetComponent<VirtualCameraController>();

                if (virtController != null)
                {
                    if (controller == null)
                    {
                        controller = virtController.gameObject.AddComponent<VirtualCameraController>();
                    }
                    _cameraModifierPairs.Add(new VirtCameraModifierPair
                    {
                        VirtualCamera = controller
                    });
                }
            }

            var mainPair = _cameraModifierPairs.FirstOrDefault();

            if (mainPair != null)
            {
                _mainCameraController = mainPair.VirtualCamera;
            }
        }

        public override void Init(EntityFullModel serializedModel)
        {
            Model = (MixingCameraModel)serializedModel;
            base.Init(serializedModel);
        }

        public override void Awake()
        {
            base.Awake();

            _cinemachineMixingCamera = CinemachineCamera as CinemachineMixingCamera;

            if (_cinemachineMixingCamera != null)
            {
                _mainPair = _cameraModifierPairs.FirstOrDefault(x => x.VirtualCamera == _mainCameraController);

                _mainWeight = _cinemachineMixingCamera.GetWeight(MainCamIndex);

                // The main pair must carry no modifier; one set in the inspector is dropped with a
                // warning.
                if (_mainPair != null && _mainPair.CameraModifier != null)
                {
                    Debug.LogWarning("У основной пары не должно быть модификатора");
                    _mainPair.CameraModifier = null;
                }
            }
        }

        public void SetModifiers(List<CameraModifierController> cameraModifiers, Transform collisionControllerTransform)
        {
            // Ignored unless this camera is live and the list is not empty.
            if (IsLiveCamera == false || cameraModifiers == null || cameraModifiers.Count == 0)
            {
                return;
            }

            // Intersect keeps only modifiers that belong to some pair and removes duplicates; if
            // none match, the previous modifiers and transform stay in place.
            var findedModifiers = cameraModifiers.Intersect(_cameraModifierPairs.Select(x => x.CameraModifier)).ToList();

            if (findedModifiers.Count > 0)
            {
                _appliedModifiers = findedModifiers;

                _collisionControllerTransform = collisionControllerTransform;

                if (IsLiveCamera == false)
                {
                    return;
                }
                ApplyModifiers();
            }
        }

        /// <summary>
        /// Each modifier within its Radius takes _mainWeight times its blend coefficient, and the
        /// main camera keeps what is left. For example, with a main weight of 1 and coefficients of
        /// 0.3 and 0.2, the modifier cameras get 0.3 and 0.2 and the main camera gets 0.5. A
        /// coefficient of 0.01 or less in magnitude, or a distance beyond Radius, sets that
        /// camera's weight to 0.
        /// </summary>
        private void ApplyModifiers()
        {
            if (_collisionControllerTransform == null || _appliedModifiers.Count == 0)
            {
                return;
            }

            // Local copy, so each call starts again from the Awake weight instead of from the
            // previous result.
            var mainWeight = _mainWeight;

            foreach (var modifier in _appliedModifiers)
            {
                var distance = Vector3.Distance(_collisionControllerTransform.position, modifier.transform.position);

                if (distance <= modifier.Model.Radius)
                {
                    var coefficient = modifier.GetBlendCoefficient(distance);

                    if (Mathf.Abs(coefficient) > 0.01f)
                    {
                        var cameraWeight = _mainWeight * coefficient;
                        _cinemachineMixingCamera.SetWeight(GetPairIndexByCameraModifier(modifier), cameraWeight);
                        mainWeight -= cameraWeight;
                    }
                    else
                    {
                        _cinemachineMixingCamera.SetWeight(GetPairIndexByCameraModifier(modifier), 0f);
                    }
                }
                else
                {
                    _cinemachineMixingCamera.SetWeight(GetPairIndexByCameraModifier(modifier), 0f);
                }
            }

            _cinemachineMixingCamera.SetWeight(MainCamIndex, mainWeight);
        }


    }
}
