/*
 * Wraps the IHintView on a hint prefab instance. HintComponentController spawns it, calls InitHint
 * with the interaction type and limits, then forwards progress counts and visibility. Each value
 * is stored here and passed straight to the view.
 */
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.Views;
using UniRx;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    [RequireComponent(typeof(IHintView))]
    public class HintController : SceneObject
    {
        private IHintView _hintView;

        public EntityInteractionType InteractionType { get; private set; }
        public int                   MaxTapCount     { get; private set; }
        public float                 MaxDragCount    { get; private set; }

        public int   CurrentTapCount  { get; private set; }
        public float CurrentDragCount { get; private set; }


        public override void Awake()
        {
            base.Awake();
            // Set only in Awake, so InitHint and the setters must run after Awake. For an active
            // prefab, Instantiate runs Awake before it returns.
            _hintView = GetComponent<IHintView>();
        }

        public void InitHint(EntityInteractionType interactionType, int maxTapCount, float maxDragCount)
        {
            InteractionType = interactionType;
            MaxTapCount = maxTapCount;
            MaxDragCount = maxDragCount;

            _hintView.Init(interactionType, maxTapCount, maxDragCount);
        }

        public void SetCurrentCounts(int currentTapCount, float currentDragCount)
        {
            CurrentTapCount = currentTapCount;
            CurrentDragCount = currentDragCount;
            _hintView.SetCurrentCounts(currentTapCount, currentDragCount);
        }

        public void SetHintVisible(bool isVisble)
        {
            _hintView.SetVisible(isVisble);
        }

    }
}
