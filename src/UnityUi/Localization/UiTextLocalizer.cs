using UnityEngine;
using UnityUi.Localization;
using UnityEngine.UI;

namespace UnityUi.Localization
{
    public class UiTextLocalizer : MonoBehaviour
    {
        [SerializeField]
        private bool _append;

        [SerializeField]
        private string _localizedKey;

        private string _baseText;

        public string Key
        {
            get { return _localizedKey; }
        }

        private void Start()
        {
            ChangeText();
            Localization.ChangeTextLanguage += ChangeText;
        }

        private void ChangeText()
        {
            var text = this.GetComponent<Text>();
            if (_baseText == null) _baseText = text.text;
            // With _append the translation goes after the original text, separated by a space;
            // otherwise it replaces the text. The key is trimmed so stray whitespace in it does
            // not break the lookup.
            text.text = _append
                ? (_baseText + " " + Localization.Get(this._localizedKey.Trim()))
                : Localization.Get(this._localizedKey.Trim());//search for trailing whitespace
        }

        private void OnDestroy()
        {
            Localization.ChangeTextLanguage -= ChangeText;
        }
    }
}
