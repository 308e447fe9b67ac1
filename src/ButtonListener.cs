/*
 * Scales a Unity Button up while it is pressed and back on release with DOTween, plays a
 * MasterAudio sound on press, and relays the press state to listeners from Update. The pointer
 * handlers only record the latest event and a pressed flag. Update reads them, raising BtnDown on
 * every frame while pressed and BtnUp once after release.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.UI.Common;

[RequireComponent(typeof(Button))]
public class ButtonListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Raised from Update on each frame the button stays pressed, not once per press.
    /// </summary>
    public event Action<PointerEventData> BtnDown;
    public event Action<PointerEventData> BtnUp;
    
    [SerializeField]
    private float _maxScale = 1.2f;

    [SerializeField]
    private ButtonSound _buttonSound =  ButtonSound.TapSound;

    [SerializeField]
    private bool _hasButtonSound = true;

    private Button _linkedButton;
    private bool _pressed;
    /// <summary>
    /// Latest pointer event; while it is non-null, Update still has an event to deliver. It is
    /// cleared after BtnUp fires.
    /// </summary>
    private PointerEventData _currentEvent;
    
    private const string TapSoundGroup = "Tap";
    private const string CloseSoundGroup = "Close";
    private const string WispOpenSoundGroup = "WispScreenOpen";

    void Awake()
    {
        _linkedButton = GetComponent<Button>();
    }
    
    public void OnPointerDown(PointerEventData eventData)
    {
        // A disabled or non-interactable button does not animate, play a sound or record the
        // press.
        if (!_linkedButton.enabled || !_linkedButton.interactable)
            return;
        transform.DOScale(_maxScale, 0.2f);
        _currentEvent = eventData;
        _pressed = true;

        if (_hasButtonSound) {
            PlayButtonSound(_buttonSound);
        }
    }

    private void PlayButtonSound(ButtonSound sound) {
        if (sound == ButtonSound.TapSound) {
            // Stopping the group first keeps rapid taps from stacking copies of the same sound.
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
    
    public void OnPointerUp(PointerEventData eventData)
    {
        if (!_linkedButton.enabled || !_linkedButton.interactable)
            return;
        transform.DOScale(1, 0.2f);
        _currentEvent = eventData;
        _pressed = false;
    }   
    
    void Update()
    {
        if (_currentEvent != null && _linkedButton.enabled && _linkedButton.interactable)
        {
            if (_pressed)
            {
                BtnDown?.Invoke(_currentEvent);
            }
            else
            {
                BtnUp?.Invoke(_currentEvent);
                // Clearing here makes BtnUp fire only once per release.
                _currentEvent = null;
            }
        }
    }  
    
    private void OnApplicationFocus(bool hasFocus) {
        // Returns the scale to 1 when the app loses focus; _pressed and _currentEvent keep their
        // values.
        if (!hasFocus) {
            transform.DOScale(1, 0.2f);
        }
    }
}
