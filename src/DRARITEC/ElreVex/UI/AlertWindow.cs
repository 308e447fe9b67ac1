/*
 * A closable window that shows a localized message formatted with arguments. The back button
 * closes it, and its other window callbacks do nothing.
 */
using DRARITEC.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;

namespace DRARITEC.ElreVex.UI
{
	public class AlertWindow : ClosableBaseWindow
	{
		[SerializeField]
		private Text _messageText = null;
		
		public void SetLocalizationKey(string localizationKey, params object[] args)
		{
			// The localized text is used as the format string, and placeholders such as {0} are
			// filled from args in order. A placeholder index beyond args.Length makes
			// string.Format throw FormatException.
			this._messageText.text = string.Format(Localization.Get(localizationKey), args);
		}

		public override void OnBackButtonAction()
		{
			this.Close();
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
