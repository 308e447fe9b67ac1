/*
 * Shows an on-entity hint for one interaction kind. Init picks the icon sprite and the animator
 * flag, and for counted or timed kinds it sets up a progress slider. SetCurrentCounts then moves
 * that slider with live progress, and SetVisible fades the canvas group and toggles the trail and
 * the hint sprite renderers. Init must run first, because SetCurrentCounts reads the type Init
 * stores to decide whether the tap count or the drag value drives the slider.
 */
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.UI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.Views
{
    public class BasicHintView : MonoBehaviour, IHintView
    {
        [Header("View Elements")]
        [SerializeField] private SpriteRenderer _hintIcon;
        [SerializeField] private Slider    _hintSlider;
        [SerializeField] private Animator  _animator;
        
        [Header("Icons")]
        [SerializeField] private Sprite _tapSprite;
        [SerializeField] private Sprite _dragSprite;

        [SerializeField] private ParticleSystem _trail;

        [SerializeField] private CanvasGroup _cavasGroup;

        [SerializeField] private SpriteRenderer[] _hintRenderers;
    
        private const string TapAnim      = "Tap";
        private const string DragAnim     = "Drag-Nonform";
        private const string TapsAnim     = "Taps";
        private const string SwipeAnim    = "Swipe";
        private const string SwipesAnim   = "Swipes";
        private const string TapHoldAnim  = "Tap-hold";

        /// <summary>
        /// Stored before the null guard below, so SetCurrentCounts still picks the right counter
        /// when the slider or icon is absent.
        /// </summary>
        private EntityInteractionType _type;
        private string _selectedAnim;
        
        public void Init(EntityInteractionType interactionType, int maxTapCount, float maxDragCount)
        {
            _type = interactionType;

            // Without either element nothing is configured and no animator flag is set, so only
            // counts and visibility still act.
            if (_hintSlider == null || _hintIcon == null)
            {
                return;
            }

            switch (_type)
            {
                case EntityInteractionType.Tap:
                    _hintSlider.gameObject.SetActive(false);
                    _hintIcon.sprite = _tapSprite;
                    _selectedAnim    = TapAnim;
                    break;
                
                // Single-action kinds hide the slider because there is no progress to show.
                case EntityInteractionType.Swipe:
                    _hintSlider.gameObject.SetActive(false);
                    _hintIcon.sprite = _tapSprite;
                    _selectedAnim    = SwipeAnim;
                    break;
                
                // Counted kinds use whole-number slider steps up to the required count; with
                // maxTapCount 5 the slider moves 0, 1, ... 5 as taps arrive.
                case EntityInteractionType.Taps:
                    _hintIcon.sprite = _tapSprite;
                    _hintSlider.gameObject.SetActive(true);
                    _hintSlider.maxValue          = maxTapCount;
                    _hintSlider.wholeNumbers      = true;
                    _selectedAnim                 = TapsAnim;
                    break;
                
                case EntityInteractionType.Swipes:
                    _hintIcon.sprite = _tapSprite;
                    _hintSlider.gameObject.SetActive(true);
                    // Swipes reuses the tap count as its target, so swipe progress is measured in
                    // the same units as taps.
                    _hintSlider.maxValue          = maxTapCount;
                    _hintSlider.wholeNumbers      = true;
                    _selectedAnim                 = SwipesAnim;
                    break;
                
                case EntityInteractionType.DragNonform:
                    _hintIcon.sprite = _dragSprite;
                    _hintSlider.gameObject.SetActive(true);
                    // The drag target is truncated before it becomes the maximum, so 2.7 becomes
                    // 2. The slider stays continuous so fractional progress still shows, and any
                    // value above the maximum is clamped by the slider.
                    _hintSlider.maxValue          = (int)maxDragCount;
                    _hintSlider.wholeNumbers      = false;
                    _selectedAnim                 = DragAnim;
                    break;
                
                case EntityInteractionType.TapHold:
                    _hintIcon.sprite = _dragSprite;
                    _hintSlider.gameObject.SetActive(true);
                    _hintSlider.maxValue          = (int)maxDragCount;
                    _hintSlider.wholeNumbers      = false;
                    _selectedAnim                 = TapHoldAnim;
                    break;
            }
            
            // The animation is chosen through a bool animator parameter named like the selected
            // constant.
            _animator   .SetBool(_selectedAnim,  true);
        }
        
        public void SetCurrentCounts(int currentTapCount, float currentDragCount)
        {
            if (_hintSlider == null)
            {
                return;
            }

            // Timed kinds follow the float drag value, and every other kind follows the tap count.
            if (_type == EntityInteractionType.DragNonform || _type == EntityInteractionType.TapHold)
            {
                _hintSlider.value = currentDragCount;
            }
            else
            {
                _hintSlider.value = currentTapCount;
            }
        }

		public void SetVisible(bool isVisible)
		{
			if (_cavasGroup == null || _hintRenderers.Length == 0)
			{
				return;
			}

			// Hiding changes alpha only, and the group's raycast and interactable flags are left
			// as they are.
			_cavasGroup.alpha = isVisible ? 1 : 0;
			// The trail is hidden by disabling its renderer, so the particle system itself keeps
			// simulating.
			_trail.GetComponent<Renderer>().enabled = isVisible;

            if (_hintRenderers != null && _hintRenderers.Length > 0)
            {
                foreach (var currentHintIcon in _hintRenderers)
                {
                    currentHintIcon.enabled = isVisible;
                }
            }
		}
	}
}
