/*
 * Plays a configured MasterAudio sound when a Toggle is pressed, using the same sound groups as
 * ButtonListener.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using UnityEngine.EventSystems;

namespace DRARITEC.ElreVex.UI.Common {
    [RequireComponent(typeof(Toggle))]
    public class ToggleListener : MonoBehaviour, IPointerDownHandler {
        private Toggle _linkedToggle;

        [SerializeField]
        private ButtonSound _buttonSound = ButtonSound.TapSound;

        private const string TapSoundGroup = "Tap";
        private const string CloseSoundGroup = "Close";
        private const string WispOpenSoundGroup = "WispScreenOpen";
    
        void Awake()
        {
            _linkedToggle = GetComponent<Toggle>();
        }

        void OnToggleClick() {
            PlayButtonSound(_buttonSound);
        }

        /// <summary>
        /// Each group is stopped before replaying so that quick repeated presses do not stack
        /// sounds; a sound value outside the three cases plays nothing.
        /// </summary>
        private void PlayButtonSound(ButtonSound sound) {
            if (sound == ButtonSound.TapSound) {
                MasterAudio.StopAllOfSound(TapSoundGroup);
                MasterAudio.PlaySound(TapSoundGroup);
            }

            if (sound == ButtonSound.CloseSound) {
                MasterAudio.StopAllOfSound(CloseSoundGroup);
                MasterAudio.PlaySound(CloseSoundGroup);
            }

            if (sound == ButtonSound.WispOpen) {
                MasterAudio.StopAllOfSound(WispOpenSoundGroup);
                MasterAudio.PlaySound(WispOpenSoundGroup);
            }
        }

        public void OnPointerDown(PointerEventData eventData) {
            // Only requires the toggle to be active and enabled. Its interactable state is not
            // checked, and the sound plays on pointer down whether or not the value changes.
            if (_linkedToggle.isActiveAndEnabled) {
                OnToggleClick();
            }
        }
    }
}
