/*
 * Confirmation window for returning to the hub location. Button listeners are attached on open and
 * removed on close. Cancel and the back button raise CancelButtonPressed and close the window. Ok
 * loads the hub after a 0.2 s delay, only if the location is loaded, no collection animation plays
 * and no save is running, both before and after the delay.
 */
using System;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using UniRx;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class GoHubConfirmScreen : BaseWindow, ICancelButtonHandler, IOkButtonHandler
    {
        [SerializeField]
        private Button _okBtn;

        [SerializeField]
        private Button _cancelBtn;

        [Dependency]
        public GameController GameController { get; set; }

        [Dependency]
        public NodeQuestSystem.ILocationLoadedChecker LocationLoadedChecker { get; set; }
        [Dependency]
        public CollectItemsWrapper CollectItemsWrapper { get; set; }

        [Dependency]
        public GameSaveController GameSaveController { get; set; }

        private const SceneId HubSceneId = SceneId.LOC_Hub;

        /// <summary>
        /// This is non-null while a delayed Ok is pending. It is disposed on close so a pending hub
        /// load does not fire after the window has closed.
        /// </summary>
        private IDisposable _okTimer;

        public override void OnBackButtonAction()
        {
            OnCancelAction();
        }

        protected override void OnOpenAction()
        {
            _okBtn.onClick.AddListener(OnOkAction);
            _cancelBtn.onClick.AddListener(OnCancelAction);
        }

        protected override void OnCloseAction()
        {
            _okBtn.onClick.RemoveAllListeners();
            _cancelBtn.onClick.RemoveAllListeners();
            _okTimer?.Dispose();
            _okTimer = null;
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

        public event Action CancelButtonPressed;

        public void OnCancelAction()
        {
            CancelButtonPressed?.Invoke();
            Close();
        }

        public event Action OkButtonPressed;

        public void OnOkAction()
        {
            // Ok is ignored until the location is loaded, no collection animation is playing and
            // no save is in progress.
            if (!LocationLoadedChecker.IsLocationLoaded() || CollectItemsWrapper.CollectionAnimationIsPlaying || GameSaveController.IsCurrentlySaving)
            {
                return;
            }

            // The same checks run again after 0.2 s because the state can change during the delay,
            // for example a pickup starting. Repeated taps before the timer fires are ignored.
            if (_okTimer != null)
            {
                return;
            }

            _okTimer = Observable.Timer(TimeSpan.FromSeconds(.2)).DoOnCompleted(() =>
            {
                // The timer is cleared first, so if the second check fails a later tap can start a
                // new timer.
                _okTimer = null;
                if (!LocationLoadedChecker.IsLocationLoaded() || CollectItemsWrapper.CollectionAnimationIsPlaying || GameSaveController.IsCurrentlySaving)
                {
                    return;
                }

                GameController.LoadLocation(SceneId.LOC_Hub);
                Close();

            }).Subscribe();

        }


    }
}
