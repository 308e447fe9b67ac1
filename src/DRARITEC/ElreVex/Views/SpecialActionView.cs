/*
 * A button with a character icon that raises SpecialActionClick when pressed. SetHintVisible shows
 * or hides it through its canvas group, and Init replaces the icon only when both the image and
 * the sprite are non-null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.Views
{
    public class SpecialActionView : MonoBehaviour
    {
        public event Action   SpecialActionClick;    

        [SerializeField] private Image      _charIcon;
        [SerializeField] private Button     _button;
        [SerializeField] private CanvasGroup  _canvasGroup;

        private bool _isVisible;

        private void Awake()
	    {
		    _button.onClick.AddListener(OnSpecialActionClick);
	    }

        public void SetHintVisible(bool isVisible)
	    {
			// Hiding also stops raycasts, so the button cannot be pressed.
			_canvasGroup.alpha          = isVisible ? 1 : 0;
		    _canvasGroup.blocksRaycasts = isVisible;
		    _canvasGroup.interactable   = isVisible;
	    }
        
        public void Init(Sprite charSprite)
	    {
		    if (_charIcon != null && charSprite != null)
		    {
				_charIcon.sprite = charSprite;
		    }
	    }

        private void OnSpecialActionClick()
	    {
            SpecialActionClick?.Invoke();
	    }    
    }
}
