/*
 * The sounds a button can play: a tap, a close and a wisp opening.
 */
using UnityEngine;

namespace DRARITEC.ElreVex.UI.Common
{
    public enum ButtonSound
    {
        TapSound,
        CloseSound,
        WispOpen,
    }
}
