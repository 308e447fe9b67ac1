/*
 * Purchase offer window for one character that plays a video before showing the offer. Opening
 * takes the camera from the location's camera brain, prepares the video and fills the price. When
 * preparation finishes, a one-second timer hides the throbber panel, shows the main panel and
 * plays the video; a coroutine then limits the camera to the UI layer. The back button works only
 * after that switch, and closing restores the camera mask, stops the video and removes purchase
 * and button handlers. Confirming buys the character, behind a parent screen on iPhone, and a
 * matching purchase success closes the window.
 */
using System.Collections;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.Purchasing;
using DRARITEC.UI;
using UniRx;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityUi.Localization;

namespace DRARITEC.ElreVex.UI.Offer
{
    public class MainOfferWindow : ClosableBaseWindow
    {
        [SerializeField]
        private CanvasGroup _trobberPanelCanvas;
        [SerializeField]
        private CanvasGroup _mainPanelCanvas;
        [SerializeField]
        private VideoPlayer _videoPlayer;
        [SerializeField]
        private Button _confirmButton;
        [SerializeField]
        private EntityIDs _character;
        [SerializeField]
        private Animator _animator;
        [SerializeField]
        private Text _price;

        private const string PriceLocKey = "BUY_FOR_JARA";

        [SerializeField]
        private string _uiLayerName = "UI";

        /// <summary>
        /// Number of frames to wait after the video reports playing before the camera mask changes.
        /// </summary>
        [SerializeField]
        private int _delayFramesBeforCulling = 5;

        private ParentScreenWindow _parentScreen;

        [Dependency]
        public ILocationController LocationController { get; set; }

        [Dependency]
        public InAppPurchaseController InAppPurchaseController { get; set; }

        /// <summary>
        /// This mask holds only the layer named _uiLayerName and is built on open.
        /// </summary>
        private int _cameraCullingMask;
        /// <summary>
        /// The camera's mask is saved here before the switch and written back on close.
        /// </summary>
        private int _backupCameraCullingMask;
        private Camera _camera;

        /// <summary>
        /// This stays true until the culling mask switch, and while it is true the back button does
        /// nothing.
        /// </summary>
        private bool _isShowingTrobber = true;

        private System.IDisposable _showTimer;

        public override void OnBackButtonAction()
        {
            if (!_isShowingTrobber)
            {
                Close();
            }
        }

        protected override void OnOpenAction()
        {
            base.OnOpenAction();

            // The first location entity of type CameraBrain supplies the camera, used both as the
            // video's target and for the mask change.
            var cameraBrain = LocationController.EntitiesOnLocation.FirstOrDefault(x => x.EntityType == EntityType.CameraBrain) as CameraBrainController;

            if (cameraBrain != null)
            {
                _camera = cameraBrain.AttachedCamera;

                _videoPlayer.targetCamera = cameraBrain.AttachedCamera;
            }
            else
            {
                Debug.LogError("[SceneController]: Can't find player camera!");
            }

            _videoPlayer.Prepare();

            // Both handlers remove themselves on their first call.
            _videoPlayer.started += OnStarted;
            _videoPlayer.prepareCompleted += OnPrepareCompleted;

            _cameraCullingMask = LayerMask.GetMask(_uiLayerName);

            _confirmButton.onClick.AddListener(OnConfirmButtonClick);

            var product = InAppPurchaseController.GetProduct(_character, false);

            if (product != null)
            {
                // Replace is used instead of string.Format, so only the literal {0} is
                // substituted. When there is no product, the price text keeps its previous
                // content.
                _price.text = Localization.Get(PriceLocKey).Replace("{0}", product.LocalizedPrice);
            }
        }

        private void OnPrepareCompleted(VideoPlayer source)
        {
            _videoPlayer.prepareCompleted -= OnPrepareCompleted;

            // The panels swap one second after preparation completes, not immediately.
            _showTimer = Observable.Timer(System.TimeSpan.FromSeconds(1)).DoOnCompleted(() =>
            {
                _trobberPanelCanvas.alpha = 0;
                _trobberPanelCanvas.interactable = false;
                _trobberPanelCanvas.blocksRaycasts = false;

                _mainPanelCanvas.alpha = 1f;
                _mainPanelCanvas.interactable = true;
                _mainPanelCanvas.blocksRaycasts = true;

                StartCoroutine(SetCullingMask());

                _videoPlayer.Play();
            }).Subscribe();
        }

        private IEnumerator SetCullingMask()
        {
            // Waits until the player reports playing, then a further _delayFramesBeforCulling
            // frames (5 at the default) before limiting the camera to the UI layer.
            while (!_videoPlayer.isPlaying)
            {
                yield return null;
            }

            var i = _delayFramesBeforCulling;

            while (i > 0)
            {
                i--;
                yield return null;
            }

            _backupCameraCullingMask = _camera.cullingMask;
            _camera.cullingMask = _cameraCullingMask;

            _isShowingTrobber = false;
        }

        private void OnStarted(VideoPlayer source)
        {
            _videoPlayer.started -= OnStarted;

            // Sets the animator's StartAnimation bool once playback has started.
            _animator.SetBool("StartAnimation", true);
        }

        private void OnConfirmButtonClick()
        {
            // The handler is subscribed before any purchase starts, so the success callback cannot
            // arrive unobserved.
            InAppPurchaseController.PurchaseSuccess += OnPurchaseSuccess;

            // On iPhone, the purchase waits for the parent screen's AgeConfirmed result. Other
            // platforms purchase directly.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _parentScreen = BaseUIController.OpenWindow<ParentScreenWindow>(WindowId.ParentScreen, false);
                _parentScreen.AgeConfirmed += OnAgeConfirmed;

                return;
            }

            InAppPurchaseController.Purchase(_character, false);
        }

        private void OnAgeConfirmed(bool isConfirmed)
        {
            if (_parentScreen != null)
            {
                // The handler is removed on the first answer. A false answer starts no purchase,
                // though PurchaseSuccess stays subscribed.
                _parentScreen.AgeConfirmed -= OnAgeConfirmed;
            }

            if (isConfirmed)
            {
                InAppPurchaseController.Purchase(_character, false);
            }
        }

        private void OnPurchaseSuccess(EntityIDs entityIDs)
        {
            // The handler is removed on any purchase success, but the window closes only when the
            // bought entity is this window's character.
            InAppPurchaseController.PurchaseSuccess -= OnPurchaseSuccess;

            if (entityIDs == _character)
            {
                Close();
            }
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

        protected override void OnCloseAction()
        {
            _camera.cullingMask = _backupCameraCullingMask;
            // A close within the second after the video is prepared cancels the pending show.
            _showTimer?.Dispose();

            // The player is stopped, its clip cleared and the reference dropped, so later code
            // sees _videoPlayer as null.
            if (_videoPlayer != null)
            {
                _videoPlayer.Stop();
                _videoPlayer.clip = null;
                _videoPlayer = null;
            }

            base.OnCloseAction();

            InAppPurchaseController.PurchaseSuccess -= OnPurchaseSuccess;
            _confirmButton.onClick.RemoveAllListeners();
        }
    }
}
