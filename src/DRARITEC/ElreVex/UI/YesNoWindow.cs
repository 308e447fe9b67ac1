/*
 * A confirmation dialog that shows a localized, formatted message and reports the user's choice
 * through the OnYesClick or OnNoClick event, then closes itself. Button listeners are added when
 * the window opens and removed when it closes, so reopening does not stack handlers. The back
 * button acts as No.
 */
using System;
using DRARITEC.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;
namespace DRARITEC.ElreVex.UI
{
	public class YesNoWindow : BaseWindow
	{
		[SerializeField]
		private Button _yesButton;

		[SerializeField]
		private Button _noButton;

		[SerializeField]
		private Text _messageText;

		public event Action OnYesClick;

		public event Action OnNoClick;

		public void SetLocalizationKey(string localizationKey, params object[] args)
		{
			try
			{
				// If the localized text and the arguments don't match, such as "{1}" with one
				// argument, string.Format throws; the exception is logged and the old text
				// remains.
				_messageText.text = string.Format(Localization.Get(localizationKey), args);
			}
			catch (Exception exception)
			{
				Debug.LogException(exception);
			}
		}

		public override void OnBackButtonAction()
		{
			OnNoButtonClick();
		}

		private void OnYesButtonClick()
		{
			if (this.OnYesClick != null)
			{
				this.OnYesClick();
			}
			Close();
		}

		private void OnNoButtonClick()
		{
			if (this.OnNoClick != null)
			{
				this.OnNoClick();
			}
			Close();
		}

		protected override void OnOpenAction()
		{
			if (_yesButton != null)
			{
				_yesButton.onClick.AddListener(OnYesButtonClick);
			}
			if (_noButton != null)
			{
				_noButton.onClick.AddListener(OnNoButtonClick);
			}
		}

		protected override void OnCloseAction()
		{
			if (_yesButton != null)
			{
				_yesButton.onClick.RemoveAllListeners();
			}
			if (_noButton != null)
			{
				_noButton.onClick.RemoveAllListeners();
			}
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
