/*
 * Exposes the character button component that the implementer holds.
 */
using DRARITEC.ElreVex.UI.GameHUD;

namespace DRARITEC.ElreVex.UI
{
    public interface ICharButtonContainer
    {
        CharButtonComponent CharButton { get; }
    }
}
