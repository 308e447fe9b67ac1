/*
 * Plays a localized logo clip on the main camera and closes the window the first time the clip
 * reaches its end. The clip is chosen by the saved text language.
 */
using DRARITEC.ElreVex.Core.Settings;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;
using UnityEngine.Video;

namespace DRARITEC.ElreVex.UI
{
    [RequireComponent(typeof(VideoPlayer))]
    public class ObbevioLogo : BaseWindow
    {
        [Header("Clips")]
        [SerializeField] private VideoClip _logoClipRu;
        [SerializeField] private VideoClip _logoClipEn;

        private Camera _mainCamera;
        private VideoPlayer _videoPlayer;

        [Dependency]
        public GameSettingsController GameSettingsController { get; set; }

        public override void OnBackButtonAction()
        {

        }

        protected override void OnOpenAction()
        {
            _mainCamera = Camera.main;
            _videoPlayer = GetComponent<VideoPlayer>();
            // Only the exact string "Russian" selects the Russian clip; any other value, including
            // "russian", falls back to English.
            _videoPlayer.clip = GameSettingsController.GameSettings.TextLocalization == "Russian" ? _logoClipRu : _logoClipEn;
            _videoPlayer.targetCamera = _mainCamera;
            // With looping on, loopPointReached still fires at the end of each pass, so the first
            // pass closes the window. OnCloseAction does not stop the player.
            _videoPlayer.isLooping = true;
            _videoPlayer.loopPointReached += EndReached;
            _videoPlayer.Play();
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

        private void EndReached(VideoPlayer source)
        {
            Close();
        }
    }
}
