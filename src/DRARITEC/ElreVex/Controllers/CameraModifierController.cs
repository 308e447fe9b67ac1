/*
 * Entity controller for a spherical camera modifier whose model supplies the trigger radius and a
 * blend curve mapping distance to a coefficient.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityEngine;
namespace DRARITEC.ElreVex.Controllers {
	[RequireComponent(typeof(SphereCollider))]
	public class CameraModifierController : EntityController<CameraModifierModel> {
		private SphereCollider _sphereCollider;

		public override void Init(EntityDataModel dataModel, bool fromEditor = false) {
			if(Model == null) {
				Model = new CameraModifierModel();
			}
			Model.InitModel(dataModel);

			base.Init(dataModel, fromEditor);
		}
		public override void Init(EntityFullModel serializedModel) {
			// The curve set on the current model is copied and put back after the serialized model
			// is swapped in, so it replaces the deserialized curve.
			var cameraOffsetKeys = new AnimationCurve(Model.BlendCurve.keys);
			Model = (CameraModifierModel)serializedModel;
			Model.BlendCurve = cameraOffsetKeys;
			base.Init(serializedModel);
		}

		private void Start() {
			_sphereCollider = GetComponent<SphereCollider>();
			// Syncs the trigger sphere to the model's radius once, at start.
			_sphereCollider.radius = Model.Radius;
		}
		public float GetBlendCoefficient(float curDistance) {
			// A radius of 0.01 or less, or a curve with no keys, yields 0.
			if(Model.Radius <= 0.01f) {
				return 0f;
			}
			// Normalizes distance by radius: distance 3 with radius 6 evaluates the curve at 0.5.
			float dx = curDistance / Model.Radius;
			if(Model.BlendCurve.keys.Length == 0) {
				return 0f;
			}
			float res = Model.BlendCurve.Evaluate(dx);
			return res;
		}
	}
}
