/*
 * Adds two things to the base UI controller: a fader window used around character changes and a
 * lazily loaded popup fader prefab. ShowChangeCharFader opens the fader by its configured id and
 * fades it in. HideChangeCharFader finds the open fader, fades it out and then closes it. Each
 * runs its callback once its tween completes.
 */
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.UI;
using System;
using UnityDI;
using UnityEngine;
using DG.Tweening;
using DRARITEC.EntitySystem;

namespace DRARITEC.ElreVex.UI
{
    public class UiController : BaseUIController
    {
        [SerializeField]
        private WindowId _changeCharFaderId;

        [Dependency]
        public ILeoTigBundleManager LeoTigBundleManager { get; set; }

        private PopupFader _cachedFader;

        public void ShowChangeCharFader(Action onComplete, float fadeInTime = 1f)
        {
            var window = OpenWindow(_changeCharFaderId);
            var fader = window as Fader;
            // If the window is not a Fader, the method returns early and onComplete is never
            // called.
            if (fader == null)
            {
                return;
            }
            fader.Show(fadeInTime).OnComplete(() =>
            {
                if (onComplete != null)
                    onComplete();
            });
        }

        protected override PopupFader GetPopupFaderPrefab()
        {
            Debug.Log("GetPopupFaderPrefab");
            if (_cachedFader == null)
            {
                // Loaded on first request from a Resources asset named PopupFader and reused
                // afterwards.
                _cachedFader = Resources.Load<PopupFader>("PopupFader");
            }

            return _cachedFader;
        }

        public void HideChangeCharFader(Action onComplete, float fadeOutTime = 1f)
        {
            var window = GetOpenedWindow(_changeCharFaderId);
            if (window == null)
            {
                Debug.LogError("Can't find fader to hide");
                return;
            }
            var fader = window as Fader;
            if (fader == null)
            {
                return;
            }
            fader.Hide(fadeOutTime).OnComplete(() =>
            {
                // Closing waits for the fade-out to finish and comes before the callback.
                fader.Close();
                if (onComplete != null)
                    onComplete();
            });
        }
    }
}
