/*
 * Reports whether the current location is ready. That means a scene id is set, the scene system
 * says the location is fully loaded, and the entity list exists. Every non-null entity in it must
 * have runtime initialization, no pending set-state actions, be initialized, and not be changing
 * state. Both properties are filled by dependency injection before use.
 */
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ScenesSystem;
using UnityDI;

namespace DRARITEC.NodeQuestSystem
{
	public class BaseLocationLoadedChecker : ILocationLoadedChecker, IDependent
	{
		[Dependency]
		public ScenesSystemController ScenesSystemController { get; set; }

		[Dependency]
		public ILocationController LocationController { get; set; }

		public bool IsLocationLoaded()
		{
			// Null entries are skipped in each check. An empty entity list passes all four checks
			// because All is true on empty input, but a null list fails.
			return ScenesSystemController.GetCurrentSneneId() != SceneId.Empty && ScenesSystemController.IsCurrentLocationFullyLoaded && LocationController.EntitiesOnLocation != null && LocationController.EntitiesOnLocation.Where((BaseEntityController x) => x != null).All((BaseEntityController x) => x.HasRuntimeInitialization) && LocationController.EntitiesOnLocation.Where((BaseEntityController x) => x != null).All((BaseEntityController x) => !x.HasSetStateActions) && LocationController.EntitiesOnLocation.Where((BaseEntityController x) => x != null).All((BaseEntityController x) => x.IsInitialized) && LocationController.EntitiesOnLocation.Where((BaseEntityController x) => x != null).All((BaseEntityController x) => !x.IsCurrentlyChangeState);
		}

		public void OnInjected()
		{
		}
	}
}
