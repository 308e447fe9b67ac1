/*
 * Waypoint entity controller: both Init overloads prepare the WaypointModel before base
 * initialization, and GetWorldPoint maps an anchor's local position to world space.
 */
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Components;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
	public class WaypointController : EntityController<WaypointModel>, IWaypoinyController
	{
		public override void Init(EntityDataModel dataModel, bool fromEditor = false)
		{
			if (Model == null)
				Model = new WaypointModel();

			Model.InitModel(dataModel);

			base.Init(dataModel, fromEditor);
		}

		public override void Init(EntityFullModel serializedModel)
		{
			Model = (WaypointModel) serializedModel;

			base.Init(serializedModel);
		}

		public Vector3 GetWorldPoint(WaypointAnchorComponent anchorComponent)
		{
			// TransformPoint applies this transform's position, rotation and scale. For example,
			// an anchor at (1,0,0) on an unrotated, unscaled waypoint at (5,0,0) gives (6,0,0).
			return transform.TransformPoint(anchorComponent.Position);
		}
	}
}
