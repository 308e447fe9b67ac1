/*
 * Provides Init, two bool-returning calls about showing ads, and argument-less Shown and Closed
 * events.
 */
using System;

namespace QuaroLor
{
	public interface IExternalAdvertisingNetwork
	{
		event Action Shown;
		event Action Closed;

		void Init();
		bool TryToShowAd();
		bool CanShowAnything();
	}
}
