/*
 * A settings window that loads saved settings on open, binds the sound, music, push and language
 * toggles to them, and saves them on close. It also shows a localized version string filled from a
 * text resource, and opens localized policy, terms and support links. On close, listeners on the
 * window's own Button and Toggle fields are removed through reflection, and the version handler is
 * detached from the language-change event.
 */
using DRARITEC.ElreVex.Core.Settings;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.UI;
using System;
using System.Linq;
using System.Reflection;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;

namespace DRARITEC.ElreVex.UI
{
    public class SettingsWindow : ClosableBaseWindow
    {
        /// <summary>
        /// Stays "0" when the version resource cannot be loaded.
        /// </summary>
        private string _version = "0";

        /// <summary>
        /// These hold localization keys, not URLs; OpenUrl resolves each key in the current
        /// language.
        /// </summary>
        [Header("Ключи локализации")]
        [SerializeField] private string _termsUrlKey;
        [SerializeField] private string _policyUrlKey;
        [SerializeField] private string _supportUrlKey;
        [SerializeField] private string _versionKey;
        [SerializeField] private string _versionFileName;

        [Header("UI элементы")]
        [SerializeField] private Toggle _soundToggle;
        [SerializeField] private Toggle _musicToggle;
        [SerializeField] private Toggle _pushToggle;
        [SerializeField] private Button _policyButton;
        [SerializeField] private Button _termsButton;
        [SerializeField] private Button _supportButton;
        [SerializeField] private Button _restoreButton;

        [Header("Языки")]
        [SerializeField] private LangToggleWrap _rusLanguage;
        [SerializeField] private LangToggleWrap _engLanguage;

        [Header("Остальное")]
        [SerializeField] private Text _versionText;

        private LangToggleWrap[] _langsTogglesGroup;

        [Dependency]
        public GameSettingsController GameSettingsController { get; set; }

        [Dependency]
        public InAppPurchaseController InAppPurchaseController { get; set; }

        public override void OnBackButtonAction()
        {
            Close();
        }   

        protected override void OnOpenAction()
        {
            base.OnOpenAction();

            // Load runs before the toggles below read GameSettings, so they show the stored
            // values.
            GameSettingsController.Load();

            PrepareLangsToggles();

            var versionFile = Resources.Load<TextAsset>(_versionFileName);
            if (versionFile != null)
            {
                _version = versionFile.text;
            }
            else
            {
                Debug.LogWarning("[SettingsWindow] Can't find version file");
            }

            // Subscribed so the version line is re-formatted when the text language changes;
            // RemoveAllListeners detaches it on close.
            Localization.ChangeTextLanguage += ChangeVersionText;
            ChangeVersionText();

            if (_musicToggle != null)
            {
                // isOn is set before AddListener, so this initial assignment does not call
                // ChangeMusicValue.
                _musicToggle.isOn = GameSettingsController.GameSettings.IsMusicAvailable;
                _musicToggle.onValueChanged.AddListener(ChangeMusicValue);
            }

            if (_soundToggle != null)
            {
                _soundToggle.isOn = GameSettingsController.GameSettings.IsSoundAvailable;
                _soundToggle.onValueChanged.AddListener(ChangeSoundValue);
            }

            if (_pushToggle != null)
            {
                _pushToggle.isOn = GameSettingsController.GameSettings.IsPushNotificationEnable;
                // Unlike music and sound, this writes the flag without a refresh, and the Save in
                // OnCloseAction is what persists it.
                _pushToggle.onValueChanged.AddListener(isOn => GameSettingsController.GameSettings.IsPushNotificationEnable = isOn);
            }

            if (_restoreButton != null) _restoreButton.gameObject.SetActive(false);

            if (_policyButton != null)
            {
                _policyButton.onClick.AddListener(() => { OpenUrl(_policyUrlKey); });
            }

            if (_termsButton != null)
            {
                _termsButton.onClick.AddListener(() => { OpenUrl(_termsUrlKey); });
            }


            if (_supportButton != null)
            {
                _supportButton.onClick.AddListener(() => { OpenUrl(_supportUrlKey); });
            }

            if (_restoreButton != null)
            {
                _restoreButton.onClick.AddListener(InAppPurchaseController.RestorePurchases);
            }
        }

        protected override void OnCloseAction()
        {
            // Save runs last, after the listeners are gone, and writes every change made while the
            // window was open.
            RemoveAllListeners();

            base.OnCloseAction();

            GameSettingsController.Save();
        }

        private void OpenUrl(string key)
        {
            var targetUrl = Localization.Get(key);
            Application.OpenURL(targetUrl);
        }

        private void ChangeMusicValue(bool isOn)
        {
            GameSettingsController.GameSettings.IsMusicAvailable = isOn;
            GameSettingsController.RefreshSoundSettings();
        }

        private void ChangeSoundValue(bool isOn)
        {
            GameSettingsController.GameSettings.IsSoundAvailable = isOn;
            GameSettingsController.RefreshSoundSettings();
        }

        private void RemoveAllListeners()
        {
            Localization.ChangeTextLanguage -= ChangeVersionText;

            // NonPublic with Instance returns the private serialized fields declared here, so each
            // Button and Toggle field of this class is visited.
            var fields = GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);

            foreach (var field in fields)
            {
                if (field.FieldType == typeof(Button))
                {
                    var button = (Button)field.GetValue(this);
                    // RemoveAllListeners on a UnityEvent drops the listeners added from code; ones
                    // set up in the Inspector stay.
                    if (button != null) button.onClick.RemoveAllListeners();
                }

                if (field.FieldType == typeof(Toggle))
                {
                    var toggle = (Toggle)field.GetValue(this);
                    if (toggle != null) toggle.onValueChanged.RemoveAllListeners();
                }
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

        private void ChangeVersionText()
        {
            try
            {
                // The localized text is a format pattern: "v{0}" with _version "1.4" gives "v1.4".
                // Any exception, such as a FormatException from a bad placeholder, is swallowed
                // and the old text stays.
                _versionText.text = string.Format(Localization.Get(_versionKey), _version);
            }
            catch
            {

            }
        }

        private void PrepareLangsToggles()
        {
            // Reflection gathers each private LangToggleWrap field, here _rusLanguage and
            // _engLanguage, so adding a language only needs a new serialized field.
            _langsTogglesGroup = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).
                Where(x => x.FieldType == typeof(LangToggleWrap)).Select(x => (LangToggleWrap)x.GetValue(this)).ToArray();
            foreach (var langToggle in _langsTogglesGroup)
            {
                langToggle.Refresh();

                langToggle.OnLanguageSet += OnLanguageSet;
            }

            // Binding runs in a second loop, after each Refresh has set isOn, so those assignments
            // cannot fire OnClick and switch the language.
            foreach (var langToggle in _langsTogglesGroup)
            {
                langToggle.Bind();
            }
        }

        private void OnLanguageSet(string newLanguage)
        {
            // Text and voice language are set together to the same name and are saved with the
            // other settings on close.
            GameSettingsController.GameSettings.SoundLocalization = newLanguage;
            GameSettingsController.GameSettings.TextLocalization = newLanguage;
        }

        /// <summary>
        /// Pairs a toggle with a language name; its OnLanguageSet event lets the window store the
        /// choice.
        /// </summary>
        [Serializable]
        public class LangToggleWrap
        {
            public Toggle Toggle;
            public string Lang;
            public event Action<string> OnLanguageSet;

            public void Refresh()
            {
                // Shows the toggle as on only when its Lang exactly equals the current text
                // language.
                Toggle.isOn = Localization.TextLanguage == Lang;
            }

            public void Bind()
            {
                Toggle.onValueChanged.AddListener(OnClick);
            }

            private void OnClick(bool value)
            {
                // A toggle being switched off never changes the language; only the one switched on
                // acts.
                if (!value) return;

                // Choosing the language that is already active does nothing and raises no event.
                if (Localization.TextLanguage != Lang)
                {
                    Localization.SetTextLanguage(Lang);
                    Localization.SetSoundLanguage(Lang);

                    OnLanguageSet?.Invoke(Lang);
                }
            }
        }
    }
}
