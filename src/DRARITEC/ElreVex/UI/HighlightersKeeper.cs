/*
 * Keeps a registry of highlighters and switches their overlays off while any of four main-offer
 * windows opens, then back on when one of them closes. It hooks BaseUIController's window events
 * once dependencies are injected. Add and Remove only edit the list, and overlay changes happen
 * only through those events.
 */
using DRARITEC.UI;
using System.Collections.Generic;
using UnityDI;

namespace DRARITEC.ElreVex.UI
{
    public class HighlightersKeeper : IDependent
    {
        [Dependency]
        public BaseUIController BaseUIController { get; set; }

        private List<IHighlighter> _highlighters;
        /// <summary>
        /// Opening one of these windows hides the highlight overlays, and closing one restores
        /// them.
        /// </summary>
        private readonly WindowId[] _offerWindowIDs =
        {
            WindowId.MainOfferJara,
            WindowId.MainOfferCuba,
            WindowId.MainOfferMartik,
            WindowId.MainOfferMila
        };

        public void OnInjected()
        {
            BaseUIController.WindowOpened += OnWindowOpened;
            BaseUIController.WindowClosed += OnWindowClosed;
        }

        /// <summary>
        /// Null and duplicate entries are ignored, and the list is created on the first add.
        /// </summary>
        public void Add(IHighlighter highlighter)
        {
            if (highlighter == null)
            {
                return;
            }
            if (_highlighters == null)
            {
                _highlighters = new List<IHighlighter>();
            }
            if (_highlighters.Contains(highlighter))
            {
                return;
            }
            _highlighters.Add(highlighter);
        }

        public void Remove(IHighlighter highlighter)
        {
            if (_highlighters == null)
            {
                return;
            }
            if (!_highlighters.Contains(highlighter))
            {
                return;
            }
            _highlighters.Remove(highlighter);
        }

        private void OnWindowOpened(BaseWindow window)
        {
            foreach (var id in _offerWindowIDs)
            {
                if (window.WindowId == id)
                {
                    SetHighlightsOverlay(false);
                }
            }
        }

        private void OnWindowClosed(BaseWindow window)
        {
            foreach (var id in _offerWindowIDs)
            {
                if (window.WindowId == id)
                {
                    SetHighlightsOverlay(true);
                }
            }
        }

        /// <summary>
        /// Null entries are skipped; with nothing registered, this does nothing.
        /// </summary>
        private void SetHighlightsOverlay(bool state)
        {
            if (_highlighters == null)
            {
                return;
            }
            foreach (var h in _highlighters)
            {
                if (h != null)
                {
                    h.SetHighlightOverlay(state);
                }
            }
        }
    }
}
