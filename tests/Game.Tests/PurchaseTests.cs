using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.PlayerPrefsKeys;
using DRARITEC.ElreVex.Purchasing;
using DRARITEC.ElreVex.UI.ChanceOffer;
using DRARITEC.EntitySystem;
using DRARITEC.Purchasing;
using Player;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityUi.Localization;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// Re-implementing IDisposable makes xUnit call the new Dispose below, which has to call the
    /// base one itself.
    /// </summary>
    public class PurchaseTests : GameRunTests, IDisposable
    {
        private const int MaxFrames = 1500;
        private const string CharacterWindow = "Canvas/SelectCharacterWindow(Clone)/";
        private const string OfferButton = "Canvas/GameHUD(Clone)/_chanceOfferButton/_button";
        private static readonly EntityIDs[] PaidCharacters = { EntityIDs.Cuba, EntityIDs.Redyara, EntityIDs.Mila, EntityIDs.Martik };

        private readonly ValidationServer _server;

        public PurchaseTests()
        {
            // Port 0 asks for a free port, which is released for the validation server to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new ValidationServer(port);
            Environment.SetEnvironmentVariable("GAME_HOSTS", $"api-mobile.example=127.0.0.1:{port},8.8.8.8=127.0.0.1:{port}");
        }

        [Fact]
        public void ChanceOfferShowsAfterItsStageAndItsBuyEndsCancelledWithTheCharacterLocked()
        {
            StartUntilHud();
            Assert.False(ChanceOffer.IsCurrentlyShowing);
            ReachOfferStageAndRestart();
            Assert.True(ChanceOffer.IsCurrentlyShowing);
            // 11:59 means the countdown started moments ago; the expired case at 873 uses 13 h.
            Assert.StartsWith("11:59:", GameObject.Find("Canvas/GameHUD(Clone)/_chanceOfferButton/_offerTime").GetComponent<Text>().text);

            BuyOnChanceOffer();
            Assert.Equal(Localization.Get("PURCHASE_FAILED"), AlertText());
            AssertAllLocked();
            // A cancelled store purchase never reaches validation.
            Assert.Equal(0, _server.Validations);
        }

        [Fact]
        public void BuyOnALockedCharacterEndsCancelledWithTheCharacterStillLocked()
        {
            StartUntilHud();
            BuyInCharacterWindow();
            Assert.Equal(Localization.Get("PURCHASE_FAILED"), AlertText());
            AssertAllLocked();
            Assert.Equal(0, _server.Validations);

            EventSystem.Tap(GameObject.Find("Canvas/AlertWindow(Clone)/Close"));
            GamePlayer.Run(20);
            EventSystem.Tap(GameObject.Find("Canvas/MainOfferCuba(Clone)/CloseBtn"));
            GamePlayer.Run(20);
            // Closing the alert and then the offer returns to the character screen with Buy still
            // offered.
            Assert.Equal("CharactersScreen", GamePlayer.VisibleWindows);
            Assert.NotNull(GameObject.Find(CharacterWindow + "Buy"));
        }

        [Fact]
        public void TouchOnALockedCharacterInTheHubOpensItsOfferOnlyOverTheHudAndItsBuyLeavesItLocked()
        {
            StartUntilHud();
            Commands.Execute("touch SCENE/Entities/Cuba(Clone)");
            GamePlayer.Run(30);
            // Mila's touch comes while Cuba's offer is open and must not open a second offer.
            Commands.Execute("touch SCENE/Entities/Mila(Clone)");
            GamePlayer.Run(30);
            Assert.Equal("MainOfferCuba", GamePlayer.VisibleWindows);

            BuyOnCubasOffer();
            Assert.Equal(Localization.Get("PURCHASE_FAILED"), AlertText());
            AssertAllLocked();
        }

        [Fact]
        public void PaidStoreAnswerIsRefusedByValidationAndTheCharacterStaysLocked()
        {
            StartUntilHud();
            // The store now reports the purchase as paid, so it is owned there, but validation
            // refuses it: nothing unlocks and InAppPurchases stays empty.
            BillingService.PurchaseAnswer = PurchaseAnswer.Pay;

            BuyInCharacterWindow();
            Assert.Equal(1, _server.Validations);
            Assert.Single(BillingService.OwnedPurchases);
            Assert.Equal(Localization.Get("PURCHASE_FAILED"), AlertText());
            AssertAllLocked();
            Assert.Equal("", UnityEngine.PlayerPrefs.GetString("InAppPurchases"));
        }

        [Fact]
        public void ChanceOfferIsNotShownOnceItsTimeRanOut()
        {
            StartUntilHud();
            ReachOfferStageAndRestart();
            Assert.True(ChanceOffer.IsCurrentlyShowing);
            GamePlayer.Stop();
            // Started 13 h ago, past the offer's time, so the next start must neither show it nor
            // allow it.
            var expired = new ChanceOfferData { InitialDateTime = DateTime.UtcNow.AddHours(-13), IsStartShowing = true };
            DRARITEC.ElreVex.PlayerPrefsKeys.ZPlayerPrefs.SetString(PlayerPrefKey.ChanceOffer, JsonSerializer.Serialize(expired));
            global::ZPlayerPrefs.Save();

            StartUntilHud();
            GamePlayer.Run(30);
            Assert.False(ChanceOffer.IsCurrentlyShowing);
            Assert.False(ChanceOffer.CanShowOffer);
        }

        [Fact]
        public void OkClosesLeosScreenOnlyOnceItsDisappearAnimationHasEnded()
        {
            StartUntilHud();
            GamePlayer.Run(60);
            Commands.Execute("touch SCENE/Entities/Feofan(Clone)");
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "PurchaseScreenLeo", MaxFrames);

            EventSystem.Tap(GameObject.Find("Canvas/PurchaseScreenLeo(Clone)/_okButton"));
            // After 25 frames Leo's screen is still shown; it is gone by 35, once its disappear
            // animation has ended.
            GamePlayer.Run(25);
            Assert.Equal("PurchaseScreenLeo", GamePlayer.VisibleWindows);
            GamePlayer.Run(10);
            Assert.Equal("GameHUD", GamePlayer.VisibleWindows);
        }

        [Fact]
        public void RestoreEndsAsTheStoreSays()
        {
            StartUntilHud();
            bool? finished = null;
            Purchases.RestorePurchaseFinished += ok => finished = ok;
            Purchases.RestorePurchases();
            GamePlayer.RunUntil(() => finished != null, 300);
            // The store in this run reports the restore as failed.
            Assert.False(finished);
            Assert.Equal(Localization.Get("RESTORE_INAPP_ERROR"), AlertText());
            AssertAllLocked();
        }

        [Fact]
        public void PurchasingDemoScreenInitsAgainstTheStoreAndItsBuyEndsUnpaid()
        {
            GamePlayer.Start("PurchasingDemo");
            GamePlayer.Run(5);
            // Each product's button shows its id and price; after a buy the purchase must end and
            // the button be usable again.
            foreach (var (name, product) in new[] { ("Consumable", "consumable"), ("NonConsumable", "fullversion"), ("Subscription", "subscriptionbase") })
            {
                Button buy = GameObject.Find("DemoScreen(Clone)/Buy" + name).GetComponent<Button>();
                Assert.Equal($"Buy com.fenbemex.musicgirls.{product} ($0.99)", buy.GetComponentInChildren<Text>().text);

                EventSystem.Tap(buy.gameObject);
                GamePlayer.RunUntil(() => !IAPManager.Instance.PurchaseInProgress, 300);
                Assert.False(IAPManager.Instance.PurchaseInProgress);
                Assert.True(buy.interactable);
            }
            Assert.Equal(3, IAPManager.Instance.GetProducts().Count());
            // No buy in this run ends paid.
            Assert.DoesNotContain(IAPManager.Instance.GetProducts(), p => p.IsPurchased);
        }

        /// <summary>
        /// Resolved on each use, so after a restart these follow the new GameMain.
        /// </summary>
        private static InAppPurchaseController Purchases =>
            Object.FindObjectOfType<GameMain>().Container.Resolve<InAppPurchaseController>();

        private static ChanceOfferController ChanceOffer =>
            Object.FindObjectOfType<GameMain>().Container.Resolve<ChanceOfferController>();

        // Taps Feofan when QUEST1 waits for it, which takes the quest to the offer's stage; the offer counts that
        // stage from the next start, where the quest ends and Leo's screen comes, to be closed.
        private void ReachOfferStageAndRestart()
        {
            GamePlayer.Run(60);
            Commands.Execute("touch SCENE/Entities/Feofan(Clone)");
            // The quest reaches the offer's stage here, but the offer does not show until the next
            // start.
            GamePlayer.Run(60);
            Assert.False(ChanceOffer.IsCurrentlyShowing);
            GamePlayer.Stop();
            GamePlayer.Start();
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows == "PurchaseScreenLeo", MaxFrames);
            EventSystem.Tap(GameObject.Find("Canvas/PurchaseScreenLeo(Clone)/CloseBtn"));
            GamePlayer.Run(30);
            Assert.True(HudShown());
        }

        private static void BuyInCharacterWindow()
        {
            EventSystem.Tap(GameObject.Find("Canvas/GameHUD(Clone)/CharButton"));
            GamePlayer.Run(20);
            EventSystem.Tap(GameObject.Find(CharacterWindow + "Carousel/Cuba/Button"));
            GamePlayer.Run(20);
            EventSystem.Tap(GameObject.Find(CharacterWindow + "Buy"));
            // Sixty frames for Cuba's offer to open after Buy.
            GamePlayer.Run(60);
            BuyOnCubasOffer();
        }

        private static void BuyOnCubasOffer()
        {
            Assert.Contains("MainOfferCuba", GamePlayer.VisibleWindows);
            EventSystem.Tap(GameObject.Find("Canvas/MainOfferCuba(Clone)/_mainPanel/_confirmButton"));
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows.Contains("AlertWindow"), 300);
        }

        private static void BuyOnChanceOffer()
        {
            EventSystem.Tap(GameObject.Find(OfferButton));
            GamePlayer.Run(5);
            Assert.Contains("ChanceOffer", GamePlayer.VisibleWindows);
            EventSystem.Tap(GameObject.Find("Canvas/ChanceOffer(Clone)/_buyButton"));
            GamePlayer.RunUntil(() => GamePlayer.VisibleWindows.Contains("AlertWindow"), 300);
        }

        private static string AlertText() =>
            GameObject.Find("Canvas/AlertWindow(Clone)/Message").GetComponent<Text>().text;

        private static void AssertAllLocked()
        {
            Assert.False(Purchases.IsAnythingPurchased());
            Assert.All(PaidCharacters, c => Assert.False(Purchases.IsPurchased(c)));
        }

        public new void Dispose()
        {
            // The server is disposed before the base Dispose runs.
            _server.Dispose();
            base.Dispose();
        }
    }
}
