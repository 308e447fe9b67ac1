/*
 * Shows a short item-received popup. Opening restarts a sound and can start two UniRx timers. One
 * attaches a tap handler after tapDelaySeconds, so an early touch cannot dismiss the popup. The
 * other closes the window after closeAfterDelaySeconds. An animator report of "end" can also close
 * it, and closing cancels a pending tap timer and detaches the tap handler.
 */
using System;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.AnimationEvents;
using DRARITEC.UI;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using Gesture = HedgehogTeam.EasyTouch.Gesture;
using UniRx;

namespace DRARITEC.ElreVex.UI
{
    public class GetItemWindow : BaseWindow, IAnimatorReportReceiver
    {
        [Header("Закрывать по сигналу от аниматора"), Tooltip("Закрывать по сигналу от аниматора")]
        public bool closeOnAnimationReport = false;

        [Header("Закрывать автоматически по истечению времени"), Tooltip("Закрывать автоматически по истечении времени")]
        public bool closeAfterDelay = true;

        [Tooltip("Время в секундах начиная со старта, через которое нужно автоматически закрыть окно")]
        public float closeAfterDelaySeconds = 2;

        [Header("Закрывать по тапу"), Tooltip("Нужно ли закрывать окно по нажатию на экране")]
        public bool closeOnTap = true;

        [Tooltip("Время в секундах начиная со старта, через которое можно закрыть по тапу")]
        public float tapDelaySeconds = 0.5f;

        private string _getItemSound = "SnakesTarget";

        private IDisposable _tapSubscription;

        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
            // Stopping first means reopening restarts the sound instead of layering a second copy
            // over it.
            MasterAudio.StopAllOfSound(_getItemSound);
            MasterAudio.PlaySound(_getItemSound);
            
            var window = this;
            
            if (closeOnTap)
            {
                // The handler is attached only once the delay passes, so with the default 0.5
                // seconds, touches in the first half second do nothing.
                _tapSubscription = Observable.Timer(TimeSpan.FromSeconds(tapDelaySeconds)).Subscribe((x) =>
                {
                    EasyTouch.On_OverUIElement += OnTap;
                });
            }

            if (closeAfterDelay)
            {
                // This subscription is not kept. The null check uses Unity's equality, under which
                // a destroyed window compares equal to null.
                Observable.Timer(TimeSpan.FromSeconds(closeAfterDelaySeconds)).Subscribe((x) =>
                {
                    if (window != null)
                    {
                        window.Close();
                    }
                });
            }
        }

        /// <summary>
        /// Any gesture reported over a UI element closes the window, not only a gesture on this
        /// popup.
        /// </summary>
        private void OnTap(Gesture gesture)
        {
            Close();
        }

        public void Report(AnimatorStateReportParams reportParams)
        {
            // Matching ignores letter case, so "End" or "END" also close the window, while any
            // other message is ignored.
            if (closeOnAnimationReport && reportParams.Message.ToLower() == "end")
            {
               Close();
            }
        }

        protected override void OnCloseAction()
        {
            if (closeOnTap)
            {
                // Cancels a pending tap timer, so OnTap is not attached after the window closes.
                _tapSubscription?.Dispose();
                _tapSubscription = null;
                EasyTouch.On_OverUIElement -= OnTap;
            }
            
            Debug.Log($"Window {this.name} closed");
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
