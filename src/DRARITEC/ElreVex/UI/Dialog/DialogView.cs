/*
 * Dialog panel that slides a briefing in and out, shows a character icon and localized text, and
 * plays matching voice audio through the Voice group. ShowDialog waits until the location is
 * loaded and a dialog container is the top UI. It then stores the character, key and mode and, if
 * immediate, shows the briefing. Showing reports to the dialog wrapper and replays the text and
 * voice. The briefing hides when the voice ends or skip is pressed; after the tween, it reports
 * the hide and raises DialogEnd with the key. The character button replays the stored dialog when
 * replay is enabled, and a repeating timer nudges that button with an animation.
 */
using System;
using System.Collections;
using DarkTonic.MasterAudio;
using DG.Tweening;
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.Wrappers;
using DRARITEC.NodeQuestSystem;
using DRARITEC.UI;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;
using Object = UnityEngine.Object;

namespace DRARITEC.ElreVex.UI.Dialog
{
	public class DialogView : SceneObject, IDialogView
	{
		[Dependency]
		public ILeoTigDialogWrapper LeoTigDialogWrapper { get; set; }
		[Dependency]
		public ILocationLoadedChecker LocationLoadedChecker { get; set; }
		[Dependency]
		public BaseUIController UiController { get; set; }

		[Header("Части диалога")]
		[SerializeField]
		private RectTransform _briefing;
		[SerializeField]
		private Text _dialogText;
		[SerializeField]
		private Button _skip;
		[SerializeField]
		private Button _characterButton;
		[SerializeField]
		private Image _characterImage;
		[SerializeField]
		private Animator _characterButtonAnim;

		[SerializeField]
		[Header("Время выезда диалога")]
		private float _dialogShowTime = 0.5f;
		[SerializeField]
		[Header("Время заезда диалога")]
		private float _dialogHideTime = 0.5f;

		private Tweener _briefingTweener;

		private const string VoiceSoundGroup = "Voice";
		private const float VoiceFadingTime = 0.3f;

		/// <summary>
		/// Non-null while voice for the current dialog plays. It is cleared when the sound finishes
		/// or is replaced.
		/// </summary>
		private PlaySoundResult _currentSound;

		private EntityIDs _charId;
		private string _localizationKey;
		private bool _manualMode;

		private Vector2 _initialBriefingPosition;

		private const string CharBtnShow = "show";
		public const string SoundLocalizationPrefix = "SND_";

		/// <summary>
		/// Seconds of real time between attention prompts on the character button.
		/// </summary>
		private const float TimeToAttract = 25;

		public event Action<string> DialogEnd;

		public void SetShowDialogActive(bool isActive)
		{
			IsShowDialogActive = isActive;
		}

		public void SetReplayDialogActive(bool isActive)
		{
			IsReplayDialogActive = isActive;

			if (_characterButton != null)
			{
				_characterButton.gameObject.SetActive(isActive);
			}
		}

		public void SetSkipDialogActive(bool isActive)
		{
			IsSkipDialogActive = isActive;

			if (_skip != null)
			{
				_skip.gameObject.SetActive(isActive);
			}
		}

		public bool IsShowDialogActive { get; private set; }
		public bool IsReplayDialogActive { get; private set; }
		public bool IsSkipDialogActive { get; private set; }

		public override void Awake()
		{
			base.Awake();

			_skip.onClick.AddListener(OnSkipBtnClicked);
			_characterButton.onClick.AddListener(OnCharBtnClicked);
			
			// Hidden position of the briefing. Hiding tweens back to its y, while showing tweens y
			// to 0.
			_initialBriefingPosition = _briefing.anchoredPosition;

			SetReplayDialogActive(false);
			
			StartCoroutine(WaitAndAttractAttention());
		}

		private void OnDestroy()
		{
			_skip.onClick.RemoveAllListeners();
			_characterButton.onClick.RemoveAllListeners();
			
			LeoTigDialogWrapper.ReportDialogWindowDestroy();
		}

		private void OnSkipBtnClicked()
		{
			if (!IsSkipDialogActive)
			{
				return;
			}
			
			if (_currentSound != null)
			{
				MasterAudio.FadeOutAllOfSound(VoiceSoundGroup, VoiceFadingTime);
				MasterAudio.OnlyPlaylistController.StopDucking();
			}

			HideBriefingCanvas();
		}

		private void OnCharBtnClicked()
		{
			if (IsReplayDialogActive)
			{
				ShowBriefingCanvas();
			}
		}

		private IEnumerator WaitForUiWithDialog()
		{
			// Polls every 0.1 s of real time, so a zero timeScale does not stall it. It waits
			// until the location is loaded, a dialog container is both the last window and the
			// last UI entry, and no visibility rules are being applied.
			while (!LocationLoadedChecker.IsLocationLoaded()
				|| !(UiController.LastWindow is IDialogViewContainer)
				|| !(UiController.LastUiInList is IDialogViewContainer)
				|| UiController.IsApplyingVisibilityRules)
			{
				yield return new WaitForSecondsRealtime(0.1f);
			}
		}

		public void ShowDialog(bool isImmidiate, EntityIDs characterId, string localizationKey, bool manualMode = false)
		{
			Observable.FromCoroutine(WaitForUiWithDialog)
				.DoOnCompleted(() =>
				{
					// Checked after the wait, so turning show off while waiting drops the request.
					if (!IsShowDialogActive)
					{
						return;
					}

					_localizationKey = localizationKey;
					_charId = characterId;
					_manualMode = manualMode;
					
					// A missing model stops before anything is stored for display. A missing icon
					// only logs and keeps the previous sprite.
					var model = EntitySystemTools.GetDataModelById(_charId);

					if (model == null)
					{
						Debug.LogError("[DialogView]: Не могу найти модель для персонажа " + _charId);
						return;
					}

					if (model.Icon == null)
					{
						Debug.LogError("[DialogView]: Не могу найти иконку для персонажа " + _charId);
					}
					else
					{
						_characterImage.sprite = model.Icon;
					}

					// Without isImmidiate the data is only stored, for a later replay through the
					// character button.
					if (isImmidiate)
					{
						ShowBriefingCanvas();
					}
				})
				.Subscribe();
		}

		private void ReplayDialog()
		{
			// A request for the voice already playing returns without touching the text or sound.
			// A different voice is unhooked and faded out first.
			if (_currentSound != null)
			{
				var newSound = Localization.GetSound(SoundLocalizationPrefix + _localizationKey);
				if (_currentSound.ActingVariation.name == newSound)
				{
					return;
				}

				_currentSound.ActingVariation.SoundFinished -= OnSoundFinished;
				MasterAudio.FadeOutAllOfSound(VoiceSoundGroup, VoiceFadingTime);
				MasterAudio.OnlyPlaylistController.StopDucking();
				_currentSound = null;
			}

			if (_manualMode)
			{
				// Manual mode shows the key itself as text and plays no voice. The briefing then
				// hides only through skip.
				_dialogText.text = _localizationKey;
			}
			else
			{
				var dialogText = Localization.Get(_localizationKey);

				// нужно для озвучки
				var sound = Localization.GetSound(SoundLocalizationPrefix +_localizationKey);
				_currentSound = MasterAudio.PlaySound(VoiceSoundGroup, 1f, null, 0f, sound);
				_dialogText.text = dialogText;

				// In case if player has no sound
				if (_currentSound == null)
				{
					return;
				}

				// Auto-hide comes from this handler, which unhooks itself when the sound ends.
				_currentSound.ActingVariation.SoundFinished += OnSoundFinished;
			}
		}

		private void OnSoundFinished()
		{
			_currentSound.ActingVariation.SoundFinished -= OnSoundFinished;
			_currentSound = null;
			HideBriefingCanvas();
		}

		private void ShowBriefingCanvas()
		{
			LeoTigDialogWrapper.ReportDialogShow();

			// Killing the running tween first stops a half-finished hide from completing and
			// firing DialogEnd.
			_briefingTweener.Kill();
			_briefingTweener = _briefing.DOAnchorPosY(0, _dialogShowTime);
			
			ReplayDialog();
		}

		private IEnumerator WaitAndAttractAttention()
		{
			yield return new WaitForSecondsRealtime(TimeToAttract);

			// The prompt plays only while replay is enabled and the wrapper reports no dialog
			// showing.
			if (!LeoTigDialogWrapper.IsCurrentlyShowingDialog && IsReplayDialogActive && _characterButton != null && _characterButtonAnim != null)
			{
				_characterButtonAnim.SetTrigger(CharBtnShow);
			}
			
			// Restarting the coroutine repeats the check every TimeToAttract seconds for as long
			// as the view exists.
			StopCoroutine(WaitAndAttractAttention());
			StartCoroutine(WaitAndAttractAttention());
		}

		private void HideBriefingCanvas()
		{
			_briefingTweener.Kill();
			// DialogEnd fires only when the hide tween completes, and it carries the key of the
			// dialog shown.
			_briefingTweener = _briefing.DOAnchorPosY(_initialBriefingPosition.y, _dialogHideTime)
				.OnComplete(() =>
				{
					LeoTigDialogWrapper.ReportDialogHide();

					DialogEnd?.Invoke(_localizationKey);
				});
		}

		public void OnSetHide(bool isHided)
		{
			// The hidden state is passed on inverted, as visibility.
			LeoTigDialogWrapper.ReportDialogChangeVisibility(!isHided);
		}

		public void OnSetBlock(bool isBlocked)
		{

		}

		public void OnOpen()
		{

		}

		public void OnClose()
		{

		}
	}
}
