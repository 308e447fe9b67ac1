/*
 * A window with no behaviour of its own: each BaseWindow hook it overrides, including back-button
 * handling, is empty, so opening and closing are left to the base class and its caller.
 */
using DRARITEC.UI;

namespace DRARITEC.ElreVex.UI
{
    public class HeadphonesLogo : BaseWindow
    {
        public override void OnBackButtonAction()
        {

        }

        protected override void OnOpenAction()
        {

        }

        protected override void OnCloseAction()
        {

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
