/*
 * A button that slides in for a chance offer. Awake records its starting local X as the hidden
 * position. Show slides it to X 0 and Hide slides it back, each over half a second. The click
 * listener that opens ChanceOfferWindow is added only after Show finishes and removed after Hide
 * finishes. FixedUpdate writes the remaining offer time as hours:minutes:seconds while the
 * controller reports the offer as showing.
 */
using System;
using DG.Tweening;
using DRARITEC.UI;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI.ChanceOffer
{
	public class ChanceOfferButton : SceneObject
	{
		[Dependency]
		public ChanceOfferController ChanceOfferController { get; set; }

		[Dependency]
		public UiController UiController { get; set; }

		[SerializeField]
		private Text _offerTime;

		[SerializeField]
		private Button _button;

		public bool IsShowing { get; private set; }

		private float _localX;
		
		public override void Awake()
		{
			base.Awake();
			// Captured after base.Awake and before any move, so Hide always returns to the
			// position the button had in the scene.
			this._localX = this.transform.localPosition.x;
		}
		
		private void OpenChanceOffer()
		{
			this.UiController.OpenWindow<ChanceOfferWindow>(WindowId.ChanceOffer, false, true);
		}

		public void Hide(Action onComplete = null)
		{
			this.transform.DOLocalMoveX(this._localX, 0.5f).OnComplete(() =>
			{
				this.IsShowing = false;
				
				this._button.onClick.RemoveAllListeners();
				
				if (onComplete != null)
					onComplete();
			});
		}

		public void Show(Action onComplete = null)
		{
			this.transform.DOLocalMoveX(0, 0.5f).OnComplete(() =>
			{
				this.IsShowing = true;
				
				this._button.onClick.AddListener(OpenChanceOffer);
				
				if (onComplete != null)
					onComplete();
			});
		}

		void FixedUpdate()
		{
			
			if (ChanceOfferController.IsCurrentlyShowing)
			{
				// Hours excludes whole days. For example, 90061 s (1 day, 1 h, 1 min, 1 s) shows
				// as 01:01:01.
				var time = System.TimeSpan.FromSeconds(ChanceOfferController.OfferRemaningTime.TotalSeconds);
				string str = string.Format("{0:00}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
				this._offerTime.text = str;
			}
		}
	}
}
