/*
 * Pops a UI element in by scaling it from zero to full size over _scaleTime with DOTween, keeping
 * it invisible until the growth starts. OnOpen and OnSetHide(false) both start the animation. A
 * flag ignores new requests while an animation is running. ScaleStart fires when growth begins and
 * ScaleCompleted fires when it ends.
 */
using System;
using DG.Tweening;
using DRARITEC.UI;
using UnityEngine;

namespace DRARITEC.ElreVex.UI
{
    [RequireComponent(typeof(CanvasGroup))]
    public class ButtonScalerComponent : MonoBehaviour, IWindowComponent
    {
        public event Action ScaleStart;
        public event Action ScaleCompleted;
        
        private CanvasGroup _canvasGroup;
        private bool _isPlayingScale;
        
        [SerializeField] private float _scaleTime = 0.2f;
        
        private void Awake()
        {
            _canvasGroup = GetComponent<CanvasGroup>();
            // The element starts invisible, so nothing shows before the first ShowButton.
            _canvasGroup.alpha = 0;
        }

        public void ShowButton()
        {
            if (_isPlayingScale)
                return;
            
            _isPlayingScale = true;
            _canvasGroup.alpha = 0;
            // The zero-length tween snaps the scale to 0. Making the element visible waits for its
            // completion, so the element never appears at its old size.
            transform.DOScale(0, 0).OnComplete(() =>
            {
                if (ScaleStart != null)
                    ScaleStart();
                
                _canvasGroup.alpha = 1;
                transform.DOScale(1, _scaleTime).OnComplete(() =>
                {
                    // The flag is cleared only when the grow finishes, so calls made during the
                    // animation are dropped rather than queued.
                    _isPlayingScale = false;
                    if (ScaleCompleted != null)
                        ScaleCompleted();
                });
            });
        }
        
        public void OnSetHide(bool isHided)
        {
            if (!isHided)
            {
                ShowButton();
            }
        }

        public void OnSetBlock(bool isBlocked)
        {
        }

        public void OnOpen()
        {
            ShowButton();
        }

        public void OnClose()
        {
        }
    }
}
