/*
 * Sets the sprite of the sibling Image to the entry in _sprites whose name equals the localized
 * string for _key. It repeats this whenever Localization.ChangeTextLanguage fires.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace UnityUi.Localization
{
    public class UiImageLocalizer : MonoBehaviour
    {
        [SerializeField]
        private string _key;

        public string Key {
            get { return _key; }
        }

        private Image _image;
        [SerializeField]
        private List<Sprite> _sprites;

        private void Start()
        {
            ChangeImage();
            // The sprite is applied once before subscribing, and OnDestroy removes the handler
            // again.
            Localization.ChangeTextLanguage += ChangeImage;
        }

        private void ChangeImage()
        {
            _image = this.GetComponent<Image>();
            var localizedSpriteName = Localization.Get(_key);
            // If Get returns the key itself, no translation was found, so the error is logged and
            // the current sprite is kept.
            if (localizedSpriteName == _key)
            {
                Debug.LogError("Не могу найти спрайт для локализационого ключа: " + _key);
                return;
            }
            // If several sprites share the same name, the first one in the list wins.
            var sprite = _sprites.FirstOrDefault(s => s.name == localizedSpriteName);
            if (sprite == null)
            {
                Debug.LogError("Нет спрайта для локализационого ключа: " + _key);
                return;
            }
            _image.sprite = sprite;
        }

        private void OnDestroy()
        {
            Localization.ChangeTextLanguage -= ChangeImage;
        }
    }
}
