/*
 * Saved record of whether the chance offer started, and when (UTC).
 */
using System;

namespace DRARITEC.ElreVex.UI.ChanceOffer {
	[Serializable]
	public class ChanceOfferData {
		public DateTime InitialDateTime;

		public bool IsStartShowing;
	}
}
