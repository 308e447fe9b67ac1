/*
 * Test hook for a market screen: it waits frame by frame until the market is ready, then tints the
 * button green, passes every parental-control request at once, and opens the market on Click or
 * from the inspector menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DRARITEC.Market;

public class ButtonTestMarket : MonoBehaviour 
{
    public Image Button;

    public MarketController MarketController;

    private void Start()
    {
        StartCoroutine(WaitWhileLoadingMarket());

        MarketController.NeedParentalControl += ()=> MarketController.OnParentalControlPassed();
    }

    private IEnumerator WaitWhileLoadingMarket()
    {
        while(!MarketController.IsReadyToShowMarket)
        {
            yield return new WaitForEndOfFrame();
        }

        Button.color = Color.green;
    }

    [ContextMenu("Click")]
    public void Click()
    {
        MarketController.ShowMarket();
    }
}
