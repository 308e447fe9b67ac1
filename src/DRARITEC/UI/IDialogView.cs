/*
 * Declares a dialog view with show, replay and skip modes, each with a setter and a read-only
 * flag, plus a DialogEnd event carrying a string.
 */
using System;
using DRARITEC.EntitySystem;

namespace DRARITEC.UI
{
    public interface IDialogView
    {      
        event Action<string> DialogEnd;

        void        SetShowDialogActive(bool isActive);
        void        SetReplayDialogActive(bool isActive);
        void        SetSkipDialogActive(bool isActive);
        bool        IsShowDialogActive { get; }
        bool        IsReplayDialogActive { get; }
        bool        IsSkipDialogActive { get; }
        /// <summary>
        /// isImmidiate, characterId and localizationKey must always be passed; only manualMode has
        /// a default, false.
        /// </summary>
        void        ShowDialog(bool isImmidiate, EntityIDs characterId, string localizationKey, bool manualMode = false);
    }
}
