/*
 * Download window whose slider takes each progress value reported during the bundle download.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 649

namespace DRARITEC.ElreVex.BundleSystem
{
    public class PreGameDownloadWindow : PreGameWindow
    {
        [SerializeField]
        private Slider _slider;

        public void UpdateProgress(float value)
        {
            _slider.value = value;
        }
    }
}
