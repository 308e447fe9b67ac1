/*
 * Backdrop behind one popup that mirrors the popup's hidden and blocked states onto its own
 * CanvasGroup. Init links it to a BaseWindow, subscribes to the window's Hided and Blocked events,
 * and restyles the image from an optional FaderOverride. OnDestroy unsubscribes. Hidden and
 * blocked are kept as two separate flags, so either one alone turns input off.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace DRARITEC.UI
{
    [RequireComponent(typeof(CanvasGroup))]
    public class PopupFader : MonoBehaviour, IPointerClickHandler
    {
        public event Action OnFaderClick;

        [SerializeField] private Image _faderImage;

        protected CanvasGroup Canvas;

        public BaseWindow LinkedPopup { get; private set; }
        public bool IsHided { get; private set; }
        public bool IsBlocked { get; private set; }


        private void Awake()
        {
            // The CanvasGroup is fetched in Awake, so SetHide and SetBlock need Awake to have run
            // first.
            Canvas = GetComponent<CanvasGroup>();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            Debug.Log("124214");
        }

        public void Init(BaseWindow popUp)
        {
            LinkedPopup = popUp;
            LinkedPopup.Hided += PopUpOnHided;
            LinkedPopup.Blocked += PopUpOnBlocked;
            
            // When an override exists its colour is always applied, while its sprite replaces the
            // current one only if it is set.
            var faderOverride = popUp.gameObject.GetComponent<FaderOverride>();
            if (faderOverride != null)
            {
                if (faderOverride.OverrideSprite != null)
                {
                    _faderImage.sprite = faderOverride.OverrideSprite;
                }
                _faderImage.color = faderOverride.OverrideColor;
            }
        }

        public void SetHide(bool isHided)
        {
            IsHided = isHided;
            // Only hiding changes alpha. Raycasts and interaction need both flags clear: for
            // example, SetHide(false) while IsBlocked is true shows the backdrop but keeps input
            // off.
            Canvas.alpha = isHided ? 0 : 1;
            Canvas.blocksRaycasts = !isHided && !IsBlocked;
            Canvas.interactable = !isHided && !IsBlocked;
        }

        public void SetBlock(bool isBlocked)
        {
            IsBlocked = isBlocked;
            // Blocking leaves alpha unchanged and only turns input off. Unblocking restores input
            // only if the fader is not also hidden.
            Canvas.interactable = !isBlocked && !IsHided;
            Canvas.blocksRaycasts = !isBlocked && !IsHided;
        }

        private void PopUpOnHided(bool b)
        {
            SetHide(b);
        }

        private void PopUpOnBlocked(bool b)
        {
            SetBlock(b);
        }
        
        private void OnDestroy()
        {

            // This relies on Init having run, because LinkedPopup is set only there.
            LinkedPopup.Hided -= PopUpOnHided;
            LinkedPopup.Blocked -= PopUpOnBlocked;
        }
    }
}
