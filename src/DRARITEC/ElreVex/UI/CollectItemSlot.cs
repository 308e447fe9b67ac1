/*
 * A single slot in the collection panel. InitSlot assigns the icon and outline sprites and hides
 * the icon, and PlayFx spawns an effect under the slot. FillSlot reveals the icon and marks the
 * slot filled, which the owning panel reads to find the next empty slot.
 */
using System;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DRARITEC.ElreVex.UI
{
    public class CollectItemSlot : SceneObject
    {
        public bool IsSlotFilled { get; private set; }

        [SerializeField]
        private Transform _fxParent;
        [SerializeField]
        private Image _outline;
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private CanvasGroup _iconCanvas;

        public Sprite IconSprite => _iconSprite;

        private GameObject _fxInstance;

        /// <summary>
        /// The icon sprite is kept so IconSprite can hand it to the panel's flying dummy image.
        /// </summary>
        private Sprite _iconSprite, _outlineSprite;
        public void InitSlot(Sprite icon, Sprite outline)
        {
            _iconSprite = icon;
            _outlineSprite = outline;

            _outline.sprite = _outlineSprite;
            _icon.sprite = _iconSprite;

            // The icon starts fully transparent and ignores input, so only the outline shows until
            // FillSlot sets alpha back to 1.
            _iconCanvas.alpha = 0;
            _iconCanvas.blocksRaycasts = false;
            _iconCanvas.interactable = false;
        }

        public void PlayFx(GameObject fxPrefab)
        {
            if (fxPrefab == null)
            {
                return;
            }

            // The previous effect is destroyed before a new one is spawned, so each call leaves
            // one effect instance under the slot.
            Object.Destroy(_fxInstance);

            _fxInstance = Instantiate(fxPrefab);
            _fxInstance.transform.SetParent(_fxParent);

            // Local position and scale are reset after reparenting so the effect sits centered on
            // the slot at its prefab size.
            _fxInstance.transform.localPosition = Vector3.zero;
            _fxInstance.transform.localScale = Vector3.one;
        }

        public void FillSlot()
        {
            PlayFx(null);

            _iconCanvas.alpha = 1;

            IsSlotFilled = true;
        }


    }
}
