/*
 * Window with a slider that UpdateProgress sets to show download progress. It closes itself as
 * soon as it opens, and its other actions do nothing.
 */
using DRARITEC.UI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class DownloadWindow : BaseWindow
    {
        public Slider Slider;

        public void UpdateProgress(float value)
        {
            // The value goes straight to the slider, so it should fall within the slider's range.
            Slider.value = value;
        }

        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
            Close();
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
