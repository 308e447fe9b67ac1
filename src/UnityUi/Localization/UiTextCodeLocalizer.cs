/*
 * Writes the translation of _localizedKey into the sibling Text, with every "{p}" replaced by the
 * given value, so "Level {p}" with "3" becomes "Level 3".
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityUi.Localization
{
    public class UiTextCodeLocalizer : MonoBehaviour
    {
        [SerializeField]
        private string _localizedKey;

        public virtual void Localize(string value)
        {
            var text = this.GetComponent<Text>();
            text.text = Localization.Get(this._localizedKey);
            text.text = text.text.Replace("{p}", value);
        }
    }
}
