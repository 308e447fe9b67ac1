/*
 * Drives a fade window. Show and Hide tween the inherited Canvas to a target alpha and return that
 * Tweener, so callers can chain it or wait on it. An optional slider runs its own tween, which
 * Hide stops, and the window lifecycle overrides do nothing.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.UI
{
    public class Fader : BaseWindow
    {
        [SerializeField]
        private Slider _slider;

        public Tweener Show(float fadeInTime)
        {
            if (_slider != null)
            {
                _slider.value = 0;
                // The slider always fills over a fixed 5 seconds, whatever fadeInTime is, and its
                // tween is not returned to the caller.
                _slider.DOValue(1f, 5f);
            }
            return Canvas.DOFade(1f, fadeInTime);
        }
        
        public Tweener Hide(float fadeOutTime)
        {
            if (_slider != null)
            {
                // Hide kills any running fill and pins the slider at full before fading out, so a
                // fade that is cut short never leaves the bar part-way.
                _slider.DOKill();
                _slider.value = 1;
            }
            // The fade ends at 0.05 alpha, not at 0.
            return Canvas.DOFade(0.05f, fadeOutTime);
        }

        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
        }

        protected override void OnCloseAction()
        {
        }

        protected override void OnHideAction(bool isHided)
        {
        }

        protected override void OnBlockAction(bool isBlocked)
        {
        }

        public override void OnCustomAction(string action)
        {
        }
    }
}
