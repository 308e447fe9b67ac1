/*
 * A window that blocks all user input while it is open. Opening turns off every input type through
 * UserInputController, and closing turns them all back on. Its back button handler does nothing.
 */
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Models;
using DRARITEC.UI;
using UnityDI;

namespace DRARITEC.ElreVex.UI
{
    public class BlockerWindow : BaseWindow
    {
        [Dependency]
        public UserInputController UserInputController { get; set; }

        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
            this.UserInputController.SetInputTypeEnabled(UserInputType.All, false);
        }

        protected override void OnCloseAction()
        {
            // Closing enables All rather than restoring the earlier state, so input types that
            // were off before the window opened come back on as well.
            this.UserInputController.SetInputTypeEnabled(UserInputType.All, true);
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
