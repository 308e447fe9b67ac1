/*
 * Shows a banner from a Texture2D or hides it, and raises separate argument-less events for banner
 * clicks and close clicks.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;

namespace QuaroLor
{
	public interface IBannerView
	{
		void Show(Texture2D texture);
		void Hide();
		event Action BannerClicked;
		event Action CloseClicked;
	}
}
