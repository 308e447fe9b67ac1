/*
 * Offers the user-rating prompt once. On scene start it reads a stored player-prefs flag, and
 * while that flag is still 0 it polls every frame until the player is idle in the hub at a
 * configured quest stage. It then sets the flag to 1 and asks UserRatingMain to show its window,
 * so every later Awake skips the wait.
 */
using System;
using System.Collections;
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Quests;
using DRARITEC.ElreVex.Wrappers;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using DRARITEC.UserRating;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using ILocationLoadedChecker = DRARITEC.NodeQuestSystem.ILocationLoadedChecker;
using ZPlayerPrefs = DRARITEC.ElreVex.PlayerPrefsKeys.ZPlayerPrefs;

namespace DRARITEC.ElreVex.Controllers
{
    public class ShowRatingController : SceneObject
    {
        /// <summary>
        /// True while the prompt is still pending. It is cleared once the prompt has been
        /// requested, which also makes IsConditionsFullified return false from then on.
        /// </summary>
        private bool _hasNeedToShow;
        private const WindowId HudWindowId = WindowId.GameHUD;

        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker { get; set; }

        [Dependency]
        public BaseUIController BaseUiController { get; set; }

        [Dependency]
        public LeoTigQuestSystem QuestSystem { get; set; }

        [Dependency]
        public ILocationController LocationController { get; set; }

        [Dependency]
        public RatingShowSettings RatingShowSettings { get; set; }

        [Dependency]
        public ILeoTigDialogWrapper DialogWrapper { get; set; }

        public override void Awake()
        {
            base.Awake();

            // A stored 0 means the prompt has never been requested; 0 is also the value used when
            // the key is absent.
            _hasNeedToShow = PlayerPrefsKeys.ZPlayerPrefs.GetInt(PlayerPrefsKeys.PlayerPrefKey.ShowRating, 0, true) == 0;

            if (_hasNeedToShow)
            {
                // The coroutine completes only once the conditions hold, so DoOnCompleted opens
                // the window at that moment.
                Observable.FromCoroutine(WaitForConditionsFullified)
                    .DoOnCompleted(() =>
                    {
                        Debug.Log("[ShowRatingController]: Corutine is Completed");
                        ShowRatingWindow();
                    })
                    .Subscribe();
            }
            else
            {
                Debug.Log("[ShowRatingController]: Has NOT need to show Rating Window");
            }
        }

        private bool IsConditionsFullified()
        {
            // FirstOrDefault yields null when the configured quest is not in the list; the null
            // test below keeps the stage read from throwing.
            var currentQuest = QuestSystem.QuestPairs.FirstOrDefault(x => x.QuestId == RatingShowSettings.QuestId);

            // The prompt needs all of these: no dialog or quest dialog on screen, exactly one open
            // window and it is the game HUD, the hub as current scene and fully loaded, and the
            // configured quest at the configured stage.
            return
                _hasNeedToShow &&
                !DialogWrapper.IsCurrentlyShowingDialog &&
                !DialogWrapper.IsCurrentlyShowingQuestDialog &&
                BaseUiController.OpenedWindows.Count == 1 &&
                BaseUiController.LastUiInList.WindowId == HudWindowId &&
                LocationController.CurrentSceneId == SceneId.LOC_Hub &&
                LocationLoadedChecker.IsLocationLoaded() &&
                currentQuest != null &&
                currentQuest.QuestStage == RatingShowSettings.QuestStage;
        }

        private IEnumerator WaitForConditionsFullified()
        {
            // Checks once per frame at end of frame, and never finishes while any condition stays
            // false.
            while (!IsConditionsFullified())
                yield return new WaitForEndOfFrame();
        }

        private void ShowRatingWindow()
        {
            Debug.Log("[ShowRatingController]: Try to show Rating Window");

            PlayerPrefsKeys.ZPlayerPrefs.SetInt(PlayerPrefsKeys.PlayerPrefKey.ShowRating, 1);

            UserRatingMain.Instance.TryToShow();

            _hasNeedToShow = false;
        }
    }
}
