/*
 * Runs a timed press test on a set of buttons. Opening slides a block into place, subscribes to
 * each button's down and up events, and picks a digit that selects the prompt and the correct
 * button. A wrong button or an early release reports false, and a hold past _timeHold reports
 * true. Every outcome goes through OnAgeConfirmed, which unsubscribes, raises AgeConfirmed and
 * closes the window.
 */
using DG.Tweening;
using DRARITEC.UI;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityUi.Localization;

namespace DRARITEC.ElreVex.UI
{
	public class ParentScreenWindow : ClosableBaseWindow
	{
		[SerializeField]
		private ButtonListener[] _buttonShape;

		[SerializeField]
		private Text _questionLabel;
        [SerializeField]
        private Transform _parentScreenBlock;

        [SerializeField]
        private Transform _parentScreenAnchor;

        [SerializeField]
		private float _timeHold = 2f;

		private string _question;

		private float _time;

		public bool IsAgeConfirmed { get; private set; }

		public event Action<bool> AgeConfirmed;

		public override void OnBackButtonAction()
		{
		}

		protected override void OnOpenAction()
		{
			base.OnOpenAction();
            _parentScreenBlock.transform.DOLocalMoveY(0, 0.5f);            

            foreach (var btn in _buttonShape)
			{
				btn.BtnDown += OnPointerDown;
				btn.BtnUp += OnPointerUp;
			}

			// Integer Random.Range excludes the upper bound, so the digit is 0, 1 or 2.
			_question = UnityEngine.Random.Range(0, 3).ToString();

			// The {n} placeholder becomes the hold time, "2" by default.
			_questionLabel.text = Localization.Get("PARENTSCONTROL_SHAPE_" + _question).Replace("{n}", _timeHold.ToString());
        }

		protected override void OnCloseAction()
		{
			base.OnCloseAction();
            foreach (var btn in _buttonShape)
			{
				btn.BtnDown -= OnPointerDown;
				btn.BtnUp -= OnPointerUp;
			}
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			// This is a substring test on the pressed object's name, so with digit 1 any button
			// whose name contains a 1 counts.
			if (!eventData.pointerPress.name.Contains(_question))
			{
				OnAgeConfirmed(false);
				return;
			}

			var button = eventData.pointerPress.GetComponent<ButtonListener>();
			_time += Time.deltaTime;

			if (_time > _timeHold)
			{
				_time = 0;
				OnAgeConfirmed(true);
				IsAgeConfirmed = true;
			}
		}

		protected virtual void OnAgeConfirmed(bool isConfirmed)
		{
			foreach (var button in _buttonShape)
			{
				button.BtnDown -= OnPointerDown;
				button.BtnUp -= OnPointerUp;
			}

			if (AgeConfirmed != null)
			{
				AgeConfirmed(isConfirmed);
			}
			Close();
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			if (_time < _timeHold)
			{
				OnAgeConfirmed(false);
			}

			// Reset so the next press counts from zero.
			_time = 0;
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
