/*
 * Shows an interaction hint on an entity. ActivateHint stores the interaction type and limits, can
 * spawn a HintController prefab as a child, and raises HintActivated. While the hint is active,
 * LateUpdate compares the current character's distance with _hintVisibilityRadius every frame. It
 * passes the result to SetHintVisible, which sets the entity Highlighter's constant flag, adds or
 * removes it in HighlightersKeeper, and shows or hides the prefab. DeactivateHint clears the
 * state, removes the highlight, destroys the prefab and raises HintDeactivated.
 */
using System;
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.EntitySystem.Models;
using DRARITEC.ElreVex.Core.CurrentCharacter;
using DRARITEC.ElreVex.UI;
using DRARITEC.ElreVex.Views;
using DRARITEC.Unity;
using UniRx;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(BaseEntityController))]
    public class HintComponentController : SceneObject, IHintComponentController, IHighlighter
    {
        private                 BaseEntityController _entityWithHint;
        private                 HighlightingSystem.Highlighter _entityHiglighter;
        [SerializeField]        private HintController _hintPrefab;
        [SerializeField]        private Vector3 _hintOffset;
        [SerializeField]        private float _hintVisibilityRadius;
        /// <summary>
        /// Set by ActivateHint and cleared by DeactivateHint; LateUpdate does nothing while it is
        /// false.
        /// </summary>
        [SerializeField, ReadOnly] private bool _isActive;
        /// <summary>
        /// Recomputed every LateUpdate while the hint is active, from the character's distance.
        /// </summary>
        [SerializeField, ReadOnly] private bool _isVisible;
        private HintController _hintInstance;

        public event Action HintActivated;
        public event Action HintDeactivated;

        [SerializeField, Header("Вкл/выкл использование префаба подсказки")]
        private bool _enableHintView = true;

        /// <summary>
        /// Injected; when null, or when it has no character transform, the hint counts as always
        /// visible.
        /// </summary>
        [UnityDI.Dependency] public ICurrentCharacterPosition CurrentCharacterPosition { get; set; }

        [UnityDI.Dependency] public HighlightersKeeper HighlightersKeeper { get; set; }


        public EntityInteractionType InteractionType { get; private set; }
        public int                   MaxTapCount     { get; private set; }
        public float                 MaxDragTime     { get; private set; }

        public override void Awake()
        {
            base.Awake();
            // The entity and its Highlighter are looked up once. A missing Highlighter only logs a
            // warning, and the visibility and deactivation code then skips highlighting.
            _entityWithHint = GetComponent<BaseEntityController>();

            if (_entityWithHint == null)
            {
                Debug.LogError($"[HintComponentController]: Can't find Entity on gameobject " + gameObject.name);
                return;
            }

            _entityHiglighter = _entityWithHint.GetComponent<HighlightingSystem.Highlighter>();

            if (_entityHiglighter == null)
            {
                Debug.LogWarning("[HintComponentController]: Can't get entity hiflighter for entity " + _entityWithHint.EntityId);
            }
        }

        public void SetHighlightOverlay(bool state)
        {
            _entityHiglighter.overlay = state;
        }

        public void ActivateHint(EntityInteractionType interactionType, int maxTapCount, float maxDragTime)
        {
            InteractionType = interactionType;
            MaxTapCount = maxTapCount;
            MaxDragTime = maxDragTime;

            _isActive = true;

            if (_enableHintView)
            {
                // Each activation spawns a new prefab instance. Setting transform.parent keeps the
                // instance's world position, so its local scale and position are set afterwards to
                // one and _hintOffset.
                _hintInstance = Instantiate(_hintPrefab);
                _hintInstance.gameObject.transform.parent = transform;
                _hintInstance.gameObject.transform.localScale = new Vector3(1, 1, 1);
                _hintInstance.gameObject.transform.localPosition = _hintOffset;

                _hintInstance.InitHint(interactionType, maxTapCount, maxDragTime);
            }

            if (HintActivated != null)
            {
                HintActivated();
            }
        }

        public void DeactivateHint()
        {
            _isActive = false;
            _isVisible = false;

            // The keeper entry is removed only when a Highlighter exists, matching the only case
            // in which SetHintVisible adds it.
            if (_entityHiglighter != null)
            {
                _entityHiglighter.constant = false;
                HighlightersKeeper.Remove(this);
            }

            if (_hintInstance != null)
            {
                Destroy(_hintInstance.gameObject);
            }

            if (HintDeactivated != null)
            {
                HintDeactivated();
            }
        }

        public void SetHintVisible(bool isVisible)
        {
            if (_entityWithHint != null && _entityWithHint.InteractiveCollider != null)
            {
                _entityWithHint.InteractiveCollider.enabled = _isVisible;
            }

            // Runs on every LateUpdate while the hint is active, so HighlightersKeeper receives an
            // Add or Remove call every frame.
            if (_entityHiglighter != null)
            {
                _entityHiglighter.constant = isVisible;
                if (isVisible)
                {
                    HighlightersKeeper.Add(this);
                }
                else
                {
                    HighlightersKeeper.Remove(this);
                }
            }

            if (_hintInstance != null)
            {
                _hintInstance.SetHintVisible(isVisible);
            }
        }

        public void SetCurrentCounts(int curTapCount, float curDragCount)
        {
            if (_hintInstance != null)
            {
                _hintInstance.SetCurrentCounts(curTapCount, curDragCount);
            }
        }

        private void LateUpdate()
        {
            if (!_isActive)
            {
                return;
            }

            // Example: with a radius of 3, a character 2.5 units away makes the hint visible, and
            // one 3.5 units away hides it; the boundary value 3 counts as visible.
            if (CurrentCharacterPosition == null || CurrentCharacterPosition.CurrentCharTransform == null)
            {
                _isVisible = true;
            }
            else
            {
                var distance = Vector3.Distance(CurrentCharacterPosition.CurrentCharTransform.position, transform.position);
                _isVisible = distance <= _hintVisibilityRadius;
            }

            SetHintVisible(_isVisible);
        }

        /// <summary>
        /// Draws the visibility radius as a blue wire sphere in the Scene view.
        /// </summary>
        private void OnDrawGizmos()
        {
            Gizmos.color = Color.blue;
            Gizmos.DrawWireSphere(transform.position, _hintVisibilityRadius);
        }
    }
}
