/*
 * Shows a purchase confirmation window: opening plays a reward sound and wires the OK button,
 * which starts a disappear animation, and the window closes only when the animator reports "end".
 * Opening it for the Leo entity also stores a purchase flag.
 */
using UnityEngine;
using UnityEngine.UI;
using DRARITEC.UI;
using DRARITEC.EntitySystem;
using DRARITEC.ElreVex.AnimationEvents;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.PlayerPrefsKeys;

namespace DRARITEC.ElreVex.UI.Offer
{
    public class PurchaseScreen : ClosableBaseWindow, IAnimatorReportReceiver
    {
        [SerializeField]
        private EntityIDs _entity;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private Button _okButton;

        private string _purchaseScreenSound = "ChestReward";
        
        /// <summary>
        /// With the back button ignored, the OK button is the only way to dismiss the window.
        /// </summary>
        public override void OnBackButtonAction()
        {
            // no action
        }

        protected override void OnOpenAction()
        {
            base.OnOpenAction();

            // Stopping first keeps a reopen from layering a second copy of the sound.
            MasterAudio.StopAllOfSound(_purchaseScreenSound);
            MasterAudio.PlaySound(_purchaseScreenSound);
            
            _okButton.onClick.AddListener(StartClosing);

            if (_entity == EntityIDs.Leo)
            {
                PlayerPrefsKeys.ZPlayerPrefs.SetInt(PlayerPrefKey.PurchaseLeo, 1);
            }
        }

        protected override void OnCloseAction()
        {
            base.OnCloseAction();
            
            // This pairs with the AddListener in OnOpenAction, so repeated opens don't stack
            // StartClosing handlers.
            _okButton.onClick.RemoveAllListeners();
        }

        protected override void OnHideAction(bool isHided)
        {
            // no action
        }

        protected override void OnBlockAction(bool isBlocked)
        {
            // no action
        }

        public override void OnCustomAction(string action)
        {
            // no action
        }

        private void StartClosing()
        {
            _animator.SetTrigger("Dissapear");
        }

        public void Report(AnimatorStateReportParams reportParams)
        {
            // Lowercasing makes "End" or "END" close too; other messages are ignored.
            if (reportParams.Message.ToLower() == "end")
            {
                Close();
            }
        }
    }
}
