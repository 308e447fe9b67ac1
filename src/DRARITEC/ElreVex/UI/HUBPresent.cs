/*
 * Plays a video through the main camera while all user input is disabled. Once the player is
 * actually playing and a few more frames pass, the camera's culling mask is narrowed to the UI
 * layer. Reaching the clip's end or closing the window restores the saved mask, and closing also
 * stops the player and re-enables input.
 */
using System.Collections;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Models;
using DRARITEC.UI;
using Newtonsoft.Json.Linq;
using UnityDI;
using UnityEngine;
using UnityEngine.Video;
using Debug = UnityEngine.Debug;

namespace DRARITEC.ElreVex.UI
{
    [RequireComponent(typeof(VideoPlayer))]
    public class HUBPresent : BaseWindow
    {
        [Dependency]
        public ILocationController LocationController { get; set; }
        
        [Dependency]
        public UserInputController UserInputController { get; set; }

        public string UiLayerName = "UI";
        public int DelayFramesBeforCulling = 5;

        private VideoPlayer _videoPlayer;
        private int _cameraCullingMask;
        private int _backupCameraCullingMask;
        private Camera _camera;
        
        public override void Awake()
        {
            base.Awake();
            _videoPlayer = GetComponent<VideoPlayer>();
            // Preparing in Awake lets the clip load before the window is opened.
            _videoPlayer.Prepare();
            // GetMask returns a bit mask, not a layer index: a layer at index 5 gives 32.
            _cameraCullingMask = LayerMask.GetMask(UiLayerName);
            _camera = Camera.main;

            if (_camera == null)
            {
                Debug.LogError($"[SceneController]: Can't find player camera!");
            }
        }

        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
            // Returning here skips both disabling input and starting playback.
            if (_camera == null)
            {
                Debug.LogError($"[HUBPresent]: Can't find player camera!");
                return;
            }
            
            UserInputController.SetInputTypeEnabled(UserInputType.All, false);
            StartCoroutine(SetCullingMask());
            _videoPlayer.targetCamera = _camera;
            _videoPlayer.loopPointReached += VideoPlayerOnLoopPointReached;
            _videoPlayer.Play();
        }

        private IEnumerator SetCullingMask()
        {
            while (!_videoPlayer.isPlaying)
            {
                yield return null;
            }
            
            // With the default of 5, the swap happens on the fifth frame after playback is first
            // seen.
            for (var i = DelayFramesBeforCulling; i > 0; i--)
            {
                yield return null;
            }
            
            // The current mask is saved at swap time so RestoreCullingMask can put it back.
            _backupCameraCullingMask = _camera.cullingMask;
            _camera.cullingMask = _cameraCullingMask;
        }

        private void VideoPlayerOnLoopPointReached(VideoPlayer source)
        {
            // Detaching pairs each attach in OnOpenAction with one handled end. OnCloseAction also
            // calls this method directly, and removing a handler that is not attached does
            // nothing.
            _videoPlayer.loopPointReached -= VideoPlayerOnLoopPointReached;
            RestoreCullingMask();
        }

        private void RestoreCullingMask()
        {
            _camera.cullingMask = _backupCameraCullingMask;
        }

        protected override void OnCloseAction()
        {
            // Calling the end handler directly restores the camera even when the clip has not
            // finished.
            VideoPlayerOnLoopPointReached(_videoPlayer);
            _videoPlayer.Stop();
            _videoPlayer.clip = null;
            _videoPlayer = null;
            UserInputController.SetInputTypeEnabled(UserInputType.All, true);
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
