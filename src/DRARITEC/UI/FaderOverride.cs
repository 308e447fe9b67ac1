/*
 * Per-window styling data: PopupFader.Init reads it from the popup's GameObject to recolour its
 * backdrop image.
 */
using UnityEngine;

namespace DRARITEC.UI
{
    public class FaderOverride:MonoBehaviour
    {
        public Color OverrideColor;
        public Sprite OverrideSprite;
    }
}
