using System;
using UnityEngine;

namespace DRARITEC.Market
{
    /// <summary>
    /// Opens the game's page in the store, after the parental-control gate when someone listens to
    /// NeedParentalControl.
    /// </summary>
    public class MarketController : MonoBehaviour
    {
        public event Action NeedParentalControl;

        public bool IsReadyToShowMarket { get; private set; }

        private void Start()
        {
            IsReadyToShowMarket = true;
        }

        public void ShowMarket()
        {
            if (NeedParentalControl != null)
            {
                NeedParentalControl();
            }
            else
            {
                OpenMarket();
            }
        }

        public void OnParentalControlPassed()
        {
            OpenMarket();
        }

        private void OpenMarket()
        {
            Application.OpenURL("market://details?id=" + Application.identifier);
        }
    }
}
