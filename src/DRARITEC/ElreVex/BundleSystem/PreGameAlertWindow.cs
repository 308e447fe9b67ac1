/*
 * Alert window with a retry button. SetActionOnRetry clears old listeners before adding its own,
 * so repeated calls leave one handler, and RemoveActionOnRetry leaves the button doing nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    public class PreGameAlertWindow : PreGameWindow
    {
        [SerializeField]
        private Text _messageText;

        [SerializeField]
        private Button _retryButton;

        private Action _retryAction;

        /// <summary>
        /// Calls the base Awake so the CanvasGroup that Hide uses is fetched.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
        }

        public void SetActionOnRetry(Action onRetry)
        {
            _retryAction = onRetry;
            _retryButton.onClick.RemoveAllListeners();
            _retryButton.onClick.AddListener(() => _retryAction());
        }

        public void RemoveActionOnRetry()
        {
            _retryAction = null;
            _retryButton.onClick.RemoveAllListeners();
        }
    }
}
