/*
 * HUD character button that keeps its icon matched to the current character and plays attention
 * animations. After an un-hide, a scale completion schedules a one-time show animation two seconds
 * later. A real-time loop plays the show trigger every 20 seconds while the button is enabled and
 * has been un-hidden. Opening resets the un-hidden flag. Closing resets it too and drops the
 * character and scaler subscriptions that Awake added.
 */
using System.Collections;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.UI;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI.GameHUD
{
    [RequireComponent(typeof(OnSceneButtonBlocker))]
    public class CharButtonComponent : SceneObject, IWindowComponent
    {
        [SerializeField]
        private Image _charImage;
        [SerializeField]
        private Animator _charButtonAnimator;
        [SerializeField]
        private ButtonScalerComponent _buttonScalerComponent;

        private OnSceneButtonBlocker _buttonBlocker;

        /// <summary>
        /// Trigger for the one-time call animation. The periodic prompt uses CharBtnShow.
        /// </summary>
        private const string CharButtonShow = "showCarBtn";
        
        private const float TimeToAttract = 20;
        private const string CharBtnShow = "show";

        /// <summary>
        /// Set by an un-hide and cleared on open and close. It gates both the delayed and the
        /// periodic animations.
        /// </summary>
        private bool _wasUnhided;
        private bool _animationWasCalled;
        
        [Dependency]
        public ICurrentCharacterController CurrentCharacterController { get; set; }

        public override void Awake()
        {
            base.Awake();

            _buttonBlocker = GetComponent<OnSceneButtonBlocker>();

            CurrentCharacterController.CurrentCharacterChanged += OnCurrentCharacterChanged;
            _buttonScalerComponent.ScaleCompleted += OnScaleCompleted;
            
            StartCoroutine(WaitAndAttractAttention());
        }

        private void OnScaleCompleted()
        {
            if (!_wasUnhided)
                return;

            // The callback runs 2 seconds later without rechecking the un-hide flag.
            // CallCharButtonAnimation still checks the blocker.
            Observable.Timer(System.TimeSpan.FromSeconds(2)).Subscribe(x =>
            {
                CallCharButtonAnimation();
            });
        }

        private void OnCurrentCharacterChanged(EntityIDs entityIDs)
        {
            var model = EntitySystemTools.GetDataModelById(entityIDs);

            // A missing model or icon is logged, and the current sprite stays.
            if (model == null)
            {
                Debug.LogError("[CharButtonComponent]: Не могу найти модель для персонажа " + entityIDs);
                return;
            }

            if (model.Icon == null)
            {
                Debug.LogError("[CharButtonComponent]: Не могу найти иконку для персонажа " + entityIDs);
            }
            else
            {
                SetCharButtonIcon(model.Icon);
            }
        }

        public void SetCharButtonIcon(Sprite icon)
        {
            if (_charImage != null)
            {
                _charImage.sprite = icon;
            }
        }

        public void CallCharButtonAnimation()
        {
            if (_animationWasCalled)
                return;

            if (_charButtonAnimator != null && _buttonBlocker.IsButtonEnable)
            {
                _charButtonAnimator.SetTrigger(CharButtonShow);
            }

            // Marked as called even when the trigger was skipped, so a blocked button loses its
            // one-time animation.
            _animationWasCalled = true;
        }

        public void OnSetHide(bool isHided)
        {
            if (!isHided)
            {
                _wasUnhided = true;
            }
        }
        
        public void OnSetBlock(bool isBlocked)
        {
        }

        public void OnOpen()
        {
            _wasUnhided = false;
        }

        public void OnClose()
        {
            _wasUnhided = false;
            CurrentCharacterController.CurrentCharacterChanged -= OnCurrentCharacterChanged;
            _buttonScalerComponent.ScaleCompleted -= OnScaleCompleted;
        }

        private IEnumerator WaitAndAttractAttention()
        {
            yield return new WaitForSecondsRealtime(TimeToAttract);

            if (_buttonBlocker.IsButtonEnable && _wasUnhided && _charButtonAnimator != null)
            {
                _charButtonAnimator.SetTrigger(CharBtnShow);
            }

            // Restarting keeps the check repeating every TimeToAttract seconds while the object
            // lives.
            StopCoroutine(WaitAndAttractAttention());
            StartCoroutine(WaitAndAttractAttention());
        }
    }
}
