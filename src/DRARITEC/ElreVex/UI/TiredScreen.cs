/*
 * Shows a per-character message with its own image and voice line, then returns to character
 * selection on close. SetCharacter maps the id to a sprite and a localization key, sets the text
 * and plays the clip looked up under that key with the SND_ prefix. The OK button and the back
 * button both close the window. Closing fades the clip, drops the OK listener, reports the
 * character to EnergyBreaker and opens the character-selection window.
 */
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.BundleSystem;
using DRARITEC.ElreVex.Core.Energy;
using DRARITEC.EntitySystem;
using DRARITEC.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;
using UnityDI;

namespace DRARITEC.ElreVex.UI
{
	public class TiredScreen : BaseWindow
	{
		[SerializeField]
		private Text _tiredText;
		[SerializeField]
		private Image _mainImage;
		[SerializeField]
		private Button _okButton;
				
		[SerializeField]
		private Sprite _leoTiredSprite;
		[SerializeField]
		private Sprite _tigTiredSprite;
		[SerializeField]
		private Sprite _milaTiredSprite;
		[SerializeField]
		private Sprite _yaraTiredSprite;
		[SerializeField]
		private Sprite _kubaTiredSprite;
		[SerializeField]
		private Sprite _martikTiredSprite;

		/// <summary>
		/// Filled by the dependency container and needed by the time the window closes, since
		/// OnCloseAction calls it.
		/// </summary>
		[Dependency]
		public EnergyBreaker EnergyBreaker { get; set; }

		private EntityIDs _selectedCharacter;

		private string _selectedLocKey;

		private PlaySoundResult _currentSound;

		private const string LeoLocKey = "TIRED_LEO";
		private const string TigLocKey = "TIRED_TIG";
		private const string MilaLocKey = "TIRED_MILA";
		private const string YaraLocKey = "TIRED_YARA";
		private const string KubaLocKey = "TIRED_KUBA";
		private const string MartikLocKey = "TIRED_MARTIK";

		private const string SoundPrefix = "SND_";
		private const string VoiceSoundGroup = "Voice";
		private const string OtherSoundGroup = "Other";
		private const float VoiceFadingTime = 0.3f;

		public void SetCharacter(EntityIDs charId)
		{
			_selectedCharacter = charId;
			// An id outside these six cases keeps the sprite and key from the previous call, or a
			// null key on first use.
			switch (_selectedCharacter)
			{
				case EntityIDs.Leo:
					_mainImage.sprite = _leoTiredSprite;
					_selectedLocKey = LeoLocKey;
					break;
				case EntityIDs.Redyara:
					_mainImage.sprite = _yaraTiredSprite;
					_selectedLocKey = YaraLocKey;
					break;
				case EntityIDs.Cuba:
					_mainImage.sprite = _kubaTiredSprite;
					_selectedLocKey = KubaLocKey;
					break;
				case EntityIDs.Mila:
					_mainImage.sprite = _milaTiredSprite;
					_selectedLocKey = MilaLocKey;
					break;
				case EntityIDs.Tig:
					_mainImage.sprite = _tigTiredSprite;
					_selectedLocKey = TigLocKey;
					break;
				case EntityIDs.Martik:
					_mainImage.sprite = _martikTiredSprite;
					_selectedLocKey = MartikLocKey;
					break;
			}

			_tiredText.text = Localization.Get(_selectedLocKey);

			PlaySound();
		}

        public override void OnBackButtonAction()
		{
			Close();
		}

		protected override void OnOpenAction()
		{
			// Added on each open and cleared by RemoveAllListeners on close, so reopening does not
			// stack handlers.
			_okButton.onClick.AddListener(OkBtnClick);
		}

		private void OkBtnClick()
		{
			Close();
		}

		private void PlaySound()
		{
			// Both groups fade first, so the new line does not overlap a voice or earlier line
			// still playing.
			MasterAudio.FadeOutAllOfSound(VoiceSoundGroup, VoiceFadingTime);
			MasterAudio.FadeOutAllOfSound(OtherSoundGroup, VoiceFadingTime);
			
			// For example, Leo's clip comes from key SND_TIRED_LEO.
			var sound = Localization.GetSound(SoundPrefix + _selectedLocKey);
			_currentSound = MasterAudio.PlaySound(OtherSoundGroup, 1, null, 0, sound);
		}

		protected override void OnCloseAction()
		{
			// Set only by PlaySound, so the fade runs only when SetCharacter has played something.
			if(_currentSound != null)
			{
				MasterAudio.FadeOutAllOfSound(OtherSoundGroup, VoiceFadingTime);
				_currentSound = null;
			}
			_okButton.onClick.RemoveAllListeners();
			// The character is reported before the selection window opens.
			EnergyBreaker.TiredScreenClosed(_selectedCharacter);
			EnergyBreaker.IsShowingSelectCharWnd = true;
			BaseUIController.OpenWindow<ElreVex.UI.GameHUD.SelectCharacterWindow>(WindowId.CharactersScreen).OpenWithCurrentCharacter();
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
