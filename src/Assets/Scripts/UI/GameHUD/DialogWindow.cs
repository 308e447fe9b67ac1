/*
 * Window that holds a serialized dialog view and exposes it through IDialogViewContainer. It turns
 * off every user input type while it is open or shown again, and turns input back on when it
 * closes. Its back-button, block and custom actions do nothing.
 */
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Models;
using DRARITEC.ElreVex.UI.Dialog;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;

namespace Assets.Scripts.UI.GameHUD
{
    public class DialogWindow : BaseWindow, IDialogViewContainer
    {
        [Dependency]
        public UserInputController UserInputController { get; set; }
        
        [SerializeField]
        private DialogView _dialogView;

        public IDialogView DialogView
        {
            get { return _dialogView; }
        }

        public override void OnBackButtonAction()
        {
        }

        protected override void OnOpenAction()
        {
            UserInputController.SetInputTypeEnabled(UserInputType.All, false);
        }

        protected override void OnCloseAction()
        {
            UserInputController.SetInputTypeEnabled(UserInputType.All, true);
        }

        /// <summary>
        /// Only an un-hide turns input off again. Hiding leaves input as it was, so input stays off
        /// until the window closes.
        /// </summary>
        protected override void OnHideAction(bool isHided)
        {
            if (isHided == false)
            {
                UserInputController.SetInputTypeEnabled(UserInputType.All, false);
            }
        }

        protected override void OnBlockAction(bool isBlocked)
        {
        }

        public override void OnCustomAction(string action)
        {
        }
    }
}
