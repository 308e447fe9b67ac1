/*
 * Tracks which entities are inside a trigger collider and reports enter, stay and exit to
 * EntitiesController. Events are ignored until OnEntityInitialied sets _isInitialized, and both
 * Init overloads clear that flag again. Enter and stay are dropped while player scene interaction
 * is disabled. Exit still removes the entity from the list but reports only when interaction is
 * enabled.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Models;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
	[RequireComponent(typeof(Collider))]
	[RequireComponent(typeof(Rigidbody))]
	public class TriggerController : EntityController<TriggerModel>, ITriggerController
	{
		[Dependency]
		public UserInputController UserInputController { get; set; }

		/// <summary>
		/// Every report passes this same list instance, so receivers hold a list that keeps
		/// changing after the call.
		/// </summary>
		public List<BaseEntityController> EntitiesInTrigger { get; private set; }

		private bool _isInitialized;

		public override void Init(EntityDataModel dataModel, bool fromEditor = false)
		{
			if (Model == null)
				Model = new TriggerModel();
			Model.InitModel(dataModel);

			base.Init(dataModel, fromEditor);

			// Triggers stay inactive until OnEntityInitialied runs.
			_isInitialized = false;
		}

		public override void Init(EntityFullModel serializedModel)
		{
			Model = (TriggerModel) serializedModel;

			base.Init(serializedModel);

			EntitiesInTrigger = new List<BaseEntityController>();
			_isInitialized = false;
		}

		public override void OnEntityInitialied()
		{
			// A fresh list replaces the old one, dropping anything collected before this point.
			EntitiesInTrigger = new List<BaseEntityController>();
			_isInitialized = true;

			base.OnEntityInitialied();
		}


		private void OnTriggerStay(Collider other)
		{
			if (!UserInputController.IsInputTypeEnabled(UserInputType.PlayerSceneInteraction))
				return;

			if (!_isInitialized)
				return;

			if (EntitiesInTrigger == null)
				EntitiesInTrigger = new List<BaseEntityController>();

			BaseEntityController entityController = other.GetComponent<BaseEntityController>();
			// Stay also adds an entity whose enter was dropped, for example one that entered while
			// interaction was disabled. A stay report goes out on every call, whether or not
			// anything was added.
			if (entityController != null && !EntitiesInTrigger.Contains(entityController))
			{
				EntitiesInTrigger.Add(entityController);
			}

			EntitiesController.ReportTriggerEntityStay(this, EntitiesInTrigger);
		}

		private void OnTriggerEnter(Collider other)
		{
			if (!UserInputController.IsInputTypeEnabled(UserInputType.PlayerSceneInteraction))
				return;

			if (!_isInitialized)
				return;

			if (EntitiesInTrigger == null)
				EntitiesInTrigger = new List<BaseEntityController>();

			BaseEntityController entityController = other.GetComponent<BaseEntityController>();
			// The Contains check reports enter only when an entity is added, so a second collider
			// on the same entity does not report it twice.
			if (entityController != null && !EntitiesInTrigger.Contains(entityController))
			{
				EntitiesInTrigger.Add(entityController);
				EntitiesController.ReportTriggerEntityEnter(this, EntitiesInTrigger);
			}
		}

		private void OnTriggerExit(Collider other)
		{
			if (!_isInitialized)
				return;

			if (EntitiesInTrigger == null)
				EntitiesInTrigger = new List<BaseEntityController>();

			BaseEntityController entityController = other.GetComponent<BaseEntityController>();
			// An entity that was never added, for example one that entered before initialization,
			// produces no exit report.
			if (entityController != null && EntitiesInTrigger.Contains(entityController))
			{
				EntitiesInTrigger.Remove(entityController);
				if (UserInputController.IsInputTypeEnabled(UserInputType.PlayerSceneInteraction))
					EntitiesController.ReportTriggerEntityExit(this, EntitiesInTrigger);
			}
		}
	}
}
