/*
 * Turns quest "entity interacted" conditions into live interactivity on scene entities.
 * Subscribing enables each matching entity's interactive collider, constant highlight and hint,
 * and unsubscribing or an actual interaction disables them again. Matching entities are found
 * either by one GUID or by entity ID across the location. Highlighters of interactive entities are
 * tracked in a set, and the wrapper stays registered with the HighlightersKeeper while that set is
 * non-empty, so overlay toggles reach all of them together.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.UI;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Extensions;
using HighlightingSystem;
using UnityDI;
using UnityEngine;
using Highlighter = HighlightingSystem.Highlighter;

namespace DRARITEC.ElreVex.Wrappers
{
    public class EntityInteractionWrapper : IEntityInteractionWrapper, IHighlighter, IDependent
	{
        [Dependency] public IEntitiesController EntitiesController { get; set; }
        [Dependency] public HighlightersKeeper    HighlightersKeeper   { get; set; }
        
        /// <summary>
        /// The last highlighter touched. Every highlighter of a currently interactive entity is
        /// kept in _interactiveHighlighters, and SetHighlightOverlay affects all of them.
        /// </summary>
        private Highlighter _highliter; 

        /// <summary>
        /// A set stops a repeated activation of one entity from counting twice, and the keeper
        /// registration depends on that count.
        /// </summary>
        private readonly HashSet<Highlighter> _interactiveHighlighters = new HashSet<Highlighter>();

        public void OnInjected()
        {
        }

        public void OnSubscribe(EntityInteractedCondition entityInteractedCondition)
        {
            List<BaseEntityController> entityControllers = GetEntitiesByCondition(entityInteractedCondition);
            foreach (BaseEntityController controller in entityControllers)
            {
                ActivateInteracivity(controller, entityInteractedCondition.InteractionType, entityInteractedCondition.TapAmount, entityInteractedCondition.DragTime);
            }
        }

		public void OnUnsubscribe(EntityInteractedCondition entityInteractedCondition)
        {
            List<BaseEntityController> entityControllers = GetEntitiesByCondition(entityInteractedCondition);
            foreach (BaseEntityController controller in entityControllers)
            {
                DisableInteractivity(controller);
            }
        }

        /// <summary>
        /// The GUID is resolved to a controller on the current location, and GUIDs not found there
        /// are ignored.
        /// </summary>
        public void OnEntityInteracted(EntityFullModel fullModel)
        {
            BaseEntityController entityController = EntitiesController.GetEntityOnLocation(fullModel.EntitiyGuid);
            if (entityController == null)
            {
                return;
            }
            
            DisableInteractivity(entityController);
        }

		private List<BaseEntityController> GetEntitiesByCondition(EntityInteractedCondition entityInteractedCondition)
        {
            List<BaseEntityController> result = new List<BaseEntityController>();

            // With UseGuid the list holds exactly one entry, which may be null if the GUID is not
            // on the location; the callers below check each controller for null.
            if (entityInteractedCondition.UseGuid)
            {
                result.Add(EntitiesController.GetEntityOnLocation(entityInteractedCondition.Guid));
            }
            else
            {
                // Otherwise every entity with that ID on the location is included, which may be
                // none.
                result.AddRange(EntitiesController.GetEntitiesOnLocation(entityInteractedCondition.EntityId));
            }

            return result;
        }

        private void ActivateInteracivity(BaseEntityController entityController, EntityInteractionType interactionType, int tapCount, float dragCount)
        {
            // SetInteractive has its own null guard, so it is called ahead of this check.
            SetInteractive(entityController, true);
            if (entityController == null)
            {
                return;
            }

            // The hint is optional, and entities without a HintComponentController are still made
            // interactive.
            HintComponentController hint = entityController.gameObject.GetComponent<HintComponentController>();
            if (hint != null)
            {
                hint.ActivateHint(interactionType, tapCount, dragCount);
            }
		}

        private void DisableInteractivity(BaseEntityController entityController)
		{
            SetInteractive(entityController, false);
            if (entityController == null)
            {
                return;
            }

            HintComponentController hint = entityController.gameObject.GetComponent<HintComponentController>();
            if (hint != null)
            {
                hint.DeactivateHint();
            }
        }

        private void SetInteractive(BaseEntityController entityController, bool isInteractive)
        {
            if (entityController == null)
            {
                return;
            }

            if (entityController.InteractiveCollider != null)
            {
                entityController.InteractiveCollider.enabled = isInteractive;
            }

            // Overwrites the last-touched field on every call, even with null.
            _highliter = entityController.gameObject.GetComponent<Highlighter>();

            if (_highliter != null)
            {

                if (isInteractive)
                {
                    // The wrapper itself is registered, not the entity, once while any of its
                    // entities is interactive.
                    if (_interactiveHighlighters.Add(_highliter) && _interactiveHighlighters.Count == 1)
                    {
                        // Registration happens on the step from empty to one: activating A and
                        // then B registers at A only.
                        HighlightersKeeper.Add(this);
                    }
                }
                else
                {
                    // A removal counts only if the highlighter was tracked, so disabling a
                    // never-activated entity leaves registration as it is. The wrapper unregisters
                    // when the last one leaves.
                    if (_interactiveHighlighters.Remove(_highliter) && _interactiveHighlighters.Count == 0)
                    {
                        HighlightersKeeper.Remove(this);
                    }
                }

                // Constant highlighting switches for every highlighter found, whether or not it
                // was tracked.
                _highliter.constant = isInteractive;
            }
        }

        /// <summary>
        /// Destroyed highlighters still in the set compare equal to null under Unity's object
        /// equality and are skipped.
        /// </summary>
        public void SetHighlightOverlay(bool state)
        {
            foreach (Highlighter highlighter in _interactiveHighlighters)
            {
                if (highlighter != null)
                {
                    highlighter.overlay = state;
                }
            }
        }
    }
}
