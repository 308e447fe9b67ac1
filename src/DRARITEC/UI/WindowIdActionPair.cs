/*
 * Serializable pairing of a window id with the action to apply to it. WindowButtonAction iterates
 * a list of these on click.
 */
using System;

namespace DRARITEC.UI
{
    [Serializable]
    public class WindowIdActionPair
    {
        public WindowId WindowId;
        public WindowAction WindowAction;

        public WindowIdActionPair(WindowId windowId, WindowAction windowAction)
        {
            WindowId = windowId;
            WindowAction = windowAction;
        }
        
        /// <summary>
        /// MemberwiseClone makes a shallow copy of both fields.
        /// </summary>
        public WindowIdActionPair Clone()
        {
            return (WindowIdActionPair) this.MemberwiseClone();
        }
    }
}
