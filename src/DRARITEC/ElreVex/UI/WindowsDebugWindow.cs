/*
 * Debug window that lists each window id from the UI model in a dropdown and opens the chosen one
 * through the UiController. The list and the open-button listener are added on every open, and the
 * listener is removed on close.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.UI;
using DRARITEC.UI.Model;
using UnityDI;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class WindowsDebugWindow : ClosableBaseWindow
    {
        [Dependency]
        public UiController UiController { get; set; }

        private List<string> _windowsIds;
        private BaseWindow _openedWindow;
        
        public Dropdown WindowsDropdown;
        public Button OpenSelectedButton;
        public Button CloseSelectedButton;
        public Button HideSelectedButton;
        public Button BlockSelectedButton;


        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
            base.OnOpenAction();
            _windowsIds = UiController.UiModel.UiModels.Select(x => x.WindowId.ToString()).ToList();
            WindowsDropdown.AddOptions(_windowsIds);

            OpenSelectedButton.onClick.AddListener(OnOpenClick);
        }

        private void OnOpenClick()
        {
            // The dropdown index maps into _windowsIds. The id is then found again by its string
            // form, so the first id with that text wins.
            var windowIdString = _windowsIds[WindowsDropdown.value];
            var windowId = UiController.UiModel.UiModels.FirstOrDefault(x => x.WindowId.ToString() == windowIdString).WindowId;
            // A new instance opens even when the chosen window is already open.
            _openedWindow = UiController.OpenWindow(windowId);
        }

        protected override void OnCloseAction()
        {
            // Removing the listener on close keeps the next open from adding a second one.
            OpenSelectedButton.onClick.RemoveAllListeners();
            base.OnCloseAction();
        }

        protected override void OnHideAction(bool isHided)
        {
        }

        protected override void OnBlockAction(bool isBlocked)
        {
        }

        public override void OnCustomAction(string action)
        {
        }
    }
}
