/*
 * Queues dialog entries and shows them one after another through the dialog view of the opened
 * window, and keeps a per-scene repeatable dialog that can be replayed afterwards. Each public
 * show call first waits until the location is loaded and a dialog window is on top, then replaces
 * the queue and runs ShowDialogSequence. ShowDialogSequence picks the repeatable entry, stores it
 * for the current scene when a quest id is given, and calls StartDialog. StartDialog shows the
 * queue head and subscribes OnDialogEnd, which either starts the next entry or raises
 * DialogSeqEnds and falls back to the repeatable dialog. Init must run first so scene loads reach
 * OnSceneInited, and the view's Report callbacks switch player input and the showing flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.ElreVex.Controllers;
using DRARITEC.ElreVex.Core.Saves;
using DRARITEC.ElreVex.Models;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using DRARITEC.UI;
using UniRx;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Wrappers
{
    public class ShowDialogWrapper : ILeoTigDialogWrapper, IDependent, IShowDialogWrapper
    {
        /// <summary>
        /// Delay in seconds that ReportDialogChangeVisibility waits after the view becomes visible
        /// before it shows the repeatable dialog.
        /// </summary>
        private const float ButtonScaleTime = 0.22f;
        /// <summary>
        /// Pending entries, where the head is the one on screen; each show call replaces the whole
        /// list, so a new call drops any unfinished entries, and OnDialogEnd removes them one at a
        /// time.
        /// </summary>
        private List<DialogData> _dialogsLeft = new List<DialogData>();
        private DialogData _currentDialog;
        /// <summary>
        /// Set in ShowDialogSequence from the queue, then overwritten in ShowRepeatableDialog with
        /// the current scene's stored dialog.
        /// </summary>
        private DialogData _repeatableDialog;
        /// <summary>
        /// Ensures Init adds the LocationFullyLoaded handler only once, however often Init is
        /// called.
        /// </summary>
        private bool _isOnSceneChangeConnected;
        /// <summary>
        /// Set by OnSceneInited when the new scene has a stored dialog, then used once as the
        /// immediate flag in ReportDialogChangeVisibility and cleared.
        /// </summary>
        private bool _isShowingDialogOnSceneInitiated;

        /// <summary>
        /// Per-scene replay records; ShowDialogSequence updates the first pair for a scene instead
        /// of adding another, and every lookup takes the first match.
        /// </summary>
        public List<DialogLocationPair> DialogLocationPairs = new List<DialogLocationPair>();

        private ITalkCharacter _currentTalkCharacter;
        private IDialogView _dialogView;

        #region Variables

        [Dependency]
        public BaseUIController UiController { get; set; }

        [Dependency]
        public IScenesSystem ScenesSystem { get; set; }

        [Dependency]
        public ILocationController LocationController { get; set; }

        [Dependency]
        public IGameCacheController GameCacheController { get; set; }

        [Dependency]
        public UserInputController UserInputController { get; set; }

        [Dependency]
        public ILocationLoadedChecker LocationLoadedChecker { get; set; }

        #endregion

        #region LocalMethods

        /// <summary>
        /// Polls every 0.1 s of real time, so a zero Time.timeScale doesn't stall it, and completes
        /// only once all conditions hold: the location is loaded, a dialog container is both the
        /// last window and the last UI, visibility rules aren't being applied, and the scene still
        /// matches the one current when the wait began.
        /// </summary>
        private IEnumerator WaitForUiWithDialog()
        {
            var initialSceneId = LocationController.CurrentSceneId;
            while (!LocationLoadedChecker.IsLocationLoaded()
                   || !(UiController.LastWindow is IDialogViewContainer)
                   || !(UiController.LastUiInList is IDialogViewContainer)
                   || UiController.IsApplyingVisibilityRules
                   || initialSceneId != LocationController.CurrentSceneId)
            {
                yield return new WaitForSecondsRealtime(0.1f);
            }
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// The coroutine starts on Subscribe; the copy of the list is taken when the wait ends, and
        /// setting the quest flag makes ShowRepeatableDialog do nothing until OnDialogEnd clears it
        /// after the last entry.
        /// </summary>
        public void ShowDialogs(List<DialogData> dialogs, QuestIDs questIDs = QuestIDs.None)
        {
            Observable.FromCoroutine(WaitForUiWithDialog)
            .DoOnCompleted(() =>
            {
                _dialogsLeft = new List<DialogData>(dialogs);

                IsCurrentlyShowingQuestDialog = true;

                ShowDialogSequence(questIDs);
            })
            .Subscribe();
        }

        /// <summary>
        /// Shows one prepared entry after the same wait, without the quest flag, so a replay can
        /// follow straight away.
        /// </summary>
        public void ShowDialog(DialogData dialog, QuestIDs questIDs = QuestIDs.None)
        {
            Observable.FromCoroutine(WaitForUiWithDialog)
                .DoOnCompleted(() =>
                {
                    IsCurrentlyShowingQuestDialog = false;

                    _dialogsLeft = new List<DialogData> { dialog };

                    ShowDialogSequence(questIDs);
                })
                .Subscribe();
        }

        /// <summary>
        /// Builds a single entry; the key goes to ManualText in manual mode and to LocalizationKey
        /// otherwise, matching the field that StartDialog later reads according to Manual.
        /// </summary>
        public void ShowDialog(EntityIDs characterId,
                               string localizationKey,
                               bool manualMode = false,
                               bool isRepeatable = false,
                               QuestIDs questIDs = QuestIDs.None)
        {
            Observable.FromCoroutine(WaitForUiWithDialog)
                .DoOnCompleted(() =>
                {
                    IsCurrentlyShowingQuestDialog = false;

                    var dialog = new DialogData { CharacterId = characterId,
                                                  Manual = manualMode,
                                                  IsRepeatable = isRepeatable };
                    if (manualMode)
                    {
                        dialog.ManualText = localizationKey;
                    }
                    else
                    {
                        dialog.LocalizationKey = localizationKey;
                    }

                    _dialogsLeft = new List<DialogData> { dialog };

                    ShowDialogSequence(questIDs);
                })
                .Subscribe();
        }

        /// <summary>
        /// Picks the first entry marked repeatable, or else the last entry: [A, B(rep), C] gives B,
        /// and [A, B] also gives B. The null check after it only fires when the chosen entry itself
        /// is null.
        /// </summary>
        private void ShowDialogSequence(QuestIDs questIDs)
        {
            if (_dialogsLeft == null || _dialogsLeft.Count == 0)
            {
                Debug.LogError("[ShowDialogWrapper]: Can't get dialog sequence!");
                return;
            }

            //select repeatable dialog for dialog sequence!
            if (_dialogsLeft.Any(x => x.IsRepeatable == true))
            {
                _repeatableDialog = _dialogsLeft.FirstOrDefault(x => x.IsRepeatable == true);
            }
            else
            {
                _repeatableDialog = _dialogsLeft.LastOrDefault();
            }

            if (_repeatableDialog == null)
            {
                Debug.LogError("[ShowDialogWrapper]: Can't find repeatable dialogs!");
                return;
            }

            // With a quest id, a clone of the chosen entry is stored for the current scene; an
            // existing pair is also reset to shown by default, and the list is copied into the
            // game cache.
            if (questIDs != QuestIDs.None)
            {
                var dialogLocationPair =
                    DialogLocationPairs.FirstOrDefault(x => x.SceneId == LocationController.CurrentSceneId);

                if (dialogLocationPair != null)
                {
                    dialogLocationPair.QuestId = questIDs;
                    dialogLocationPair.RepeatableDialog = _repeatableDialog.Clone();
                    dialogLocationPair.HidenByDefault = false;
                }
                else
                {
                    var locationPair = new DialogLocationPair { QuestId = questIDs,
                                                                RepeatableDialog = _repeatableDialog.Clone(),
                                                                SceneId = LocationController.CurrentSceneId };
                    DialogLocationPairs.Add(locationPair);
                }

                GameCacheController.DialogLocationPairs = DialogLocationPairs.ToList();
            }

            StartDialog();
        }

        /// <summary>
        /// Shows the queue head; if no dialog window is open it returns quietly and leaves the
        /// queue unchanged, so nothing moves on until a later call.
        /// </summary>
        private void StartDialog()
        {
            _currentDialog = _dialogsLeft.FirstOrDefault();

            if (_currentDialog == null)
            {
                Debug.LogError("ShowDialogWrapper]: Can't get current dialogs!");
                return;
            }

            // Finds the entity on the location with the dialog's character id; this is null if
            // there is none or it isn't a talk character, and then SetTalk is skipped.
            _currentTalkCharacter = LocationController.EntitiesOnLocation
                .FirstOrDefault(x => x.BaseModel.DataModel.EntityId == _currentDialog.CharacterId)
            as ITalkCharacter;

            _currentTalkCharacter?.SetTalk(true);

            var dialogViewContainer = UiController.GetOpenedWindow<IDialogViewContainer>();

            if (dialogViewContainer == null)
            {
                return;
            }

            _dialogView = dialogViewContainer.DialogView;

            if (_dialogView == null)
            {
                Debug.LogError("[ShowDialogWrapper]: Can't find dialog view!");
                return;
            }

            _dialogView.SetReplayDialogActive(true);
            _dialogView.SetShowDialogActive(true);
            _dialogView.SetSkipDialogActive(true);

            // Removed first, as a dialog still showing has subscribed already, and removed again in
            // OnDialogEnd, so each end is handled once.
            _dialogView.DialogEnd -= OnDialogEnd;
            _dialogView.DialogEnd += OnDialogEnd;

            // The first argument is true here, while ShowRepeatableDialog passes false for a pair
            // hidden by default and otherwise the immediate flag.
            _dialogView.ShowDialog(true,
                                   _currentDialog.CharacterId,
                                   _currentDialog.Manual ?
                                   _currentDialog.ManualText : _currentDialog.LocalizationKey,
                                   _currentDialog.Manual);
        }

        /// <summary>
        /// The string argument is ignored. Remove takes only the first equal occurrence, and the
        /// handler is detached so that a later StartDialog subscribes afresh.
        /// </summary>
        private void OnDialogEnd(string s)
        {
            if (_dialogsLeft.Contains(_currentDialog))
            {
                _dialogsLeft.Remove(_currentDialog);
            }

            _currentDialog = null;
            _currentTalkCharacter?.SetTalk(false);

            _dialogView.DialogEnd -= OnDialogEnd;

            // The quest flag must be cleared before ShowRepeatableDialog, which returns early
            // while it is set; subscribers to DialogSeqEnds run before the replay is shown.
            if (_dialogsLeft.Count == 0)
            {
                IsCurrentlyShowingQuestDialog = false;
                DialogSeqEnds?.Invoke();
                ShowRepeatableDialog();
            }
            else
            {
                StartDialog();
            }
        }

        /// <summary>
        /// Does nothing while a quest sequence runs or before any view is known; the replay button
        /// is turned off when the scene has no pair or its pair has no dialog.
        /// </summary>
        private void ShowRepeatableDialog(bool isShowingImmidiate = false)
        {
            if (_dialogView == null)
            {
                return;
            }

            if (IsCurrentlyShowingQuestDialog)
            {
                return;
            }

            // Unlike OnSceneInited, this takes the first pair for the scene even if its dialog is
            // null, which then switches the replay button off.
            var dialogLocationPair =
                DialogLocationPairs.FirstOrDefault(x => x.SceneId == LocationController.CurrentSceneId);

            if (dialogLocationPair == null)
            {
                _dialogView.SetReplayDialogActive(false);
                return;
            }

            _repeatableDialog = dialogLocationPair.RepeatableDialog;

            if (_repeatableDialog == null)
            {
                _dialogView.SetReplayDialogActive(false);
                return;
            }

            _dialogView.SetReplayDialogActive(true);
            _dialogView.SetShowDialogActive(true);
            _dialogView.SetSkipDialogActive(true);

            if (dialogLocationPair.HidenByDefault)
            {
                _dialogView.ShowDialog(false,
                                       _repeatableDialog.CharacterId,
                                       _repeatableDialog.Manual ?
                                           _repeatableDialog.ManualText : _repeatableDialog.LocalizationKey,
                                       _repeatableDialog.Manual);
            }
            else
            {
                _dialogView.ShowDialog(isShowingImmidiate,
                                       _repeatableDialog.CharacterId,
                                       _repeatableDialog.Manual ?
                                           _repeatableDialog.ManualText : _repeatableDialog.LocalizationKey,
                                       _repeatableDialog.Manual);
            }
        }

        /// <summary>
        /// Both scene interaction and scene buttons follow the same switch, off while a dialog
        /// shows and on again after it.
        /// </summary>
        private void SetUserInputEnabled(bool isEnable)
        {
            UserInputController.SetInputTypeEnabled(UserInputType.PlayerSceneInteraction, isEnable);
            UserInputController.SetInputTypeEnabled(UserInputType.SceneButtons, isEnable);
        }

        #endregion

        #region IInjectable

        public void OnInjected()
        {
        }

        #endregion

        #region ILeoTigDialogWrapper

        public event Action DialogSeqEnds;

        /// <summary>
        /// Copies the given pairs; the showing flags and the queue are left as they are.
        /// </summary>
        public void Init(List<DialogLocationPair> locationPairs)
        {
            DialogLocationPairs = new List<DialogLocationPair>(locationPairs);
            if (!_isOnSceneChangeConnected)
            {
                ScenesSystem.LocationFullyLoaded += OnSceneInited;
                _isOnSceneChangeConnected = true;
            }
        }

        public bool IsCurrentlyShowingDialog { get; private set; }
        public bool IsCurrentlyShowingQuestDialog { get; private set; }

        public void ReportDialogShow()
        {
            SetUserInputEnabled(false);
            IsCurrentlyShowingDialog = true;
        }

        /// <summary>
        /// The current entry stays in the queue until OnDialogEnd, so a count above one means
        /// another entry follows: with three queued, hiding the first keeps input disabled.
        /// </summary>
        public void ReportDialogHide()
        {
            if (_dialogsLeft != null && _dialogsLeft.Count > 1)
            {
                return;
            }

            SetUserInputEnabled(true);
            IsCurrentlyShowingDialog = false;
        }

        /// <summary>
        /// Only reacts to the view becoming visible; after ButtonScaleTime it shows the replay,
        /// immediately if a scene load asked for it, and then consumes that request.
        /// </summary>
        public void ReportDialogChangeVisibility(bool isVisible)
        {
            if (!isVisible)
            {
                return;
            }

            Observable.Timer(TimeSpan.FromSeconds(ButtonScaleTime))
            .DoOnCompleted(() =>
            {
                ShowRepeatableDialog(_isShowingDialogOnSceneInitiated);
                _isShowingDialogOnSceneInitiated = false;
            })
            .Subscribe();
        }

        /// <summary>
        /// Re-enables input on every load and refreshes the cached view; the immediate request is
        /// set only when the loaded scene has a pair with a dialog.
        /// </summary>
        private void OnSceneInited(SceneId sceneId)
        {
            SetUserInputEnabled(true);

            _dialogView = UiController.GetOpenedWindow<IDialogViewContainer>(false).DialogView;

            var dialogLocationPair = DialogLocationPairs.FirstOrDefault(x => x.SceneId == sceneId
                                                                             && x.RepeatableDialog != null);

            if (dialogLocationPair == null)
            {
                _isShowingDialogOnSceneInitiated = false;

                if (_dialogView != null)
                {
                    _dialogView.SetReplayDialogActive(false);
                }

                return;
            }

            _isShowingDialogOnSceneInitiated = true;
        }

        /// <summary>
        /// Matches by quest id alone, so it changes the first pair for that quest in any scene.
        /// </summary>
        public void SetDialogDefaultPosition(bool hiden, QuestIDs questId)
        {
            var dialogLocationPair = DialogLocationPairs.FirstOrDefault(x => x.QuestId == questId);

            if (dialogLocationPair == null)
            {
                Debug.LogError("[ShowDialogWrapper] Can't find dialog");
                return;
            }

            dialogLocationPair.HidenByDefault = hiden;
        }

        /// <summary>
        /// Switches the replay button off when the current scene has no pair for this quest or that
        /// pair has no dialog.
        /// </summary>
        public void ReportDialogQuestEnd(QuestIDs questId)
        {
            var dialogLocationPair = DialogLocationPairs.FirstOrDefault(x => x.QuestId == questId
                                                                             && x.SceneId == LocationController
                                                                             .CurrentSceneId);
            if (dialogLocationPair == null || dialogLocationPair.RepeatableDialog == null)
            {
                _dialogView.SetReplayDialogActive(false);
            }
        }

        /// <summary>
        /// Resets the talk state only when the current talk character is a BaseEntityController.
        /// </summary>
        public void ReportDialogWindowDestroy()
        {
            var talkCharacter = _currentTalkCharacter as BaseEntityController;

            if (talkCharacter == null)
            {
                return;
            }

            _currentTalkCharacter.SetTalk(false);
        }
        #endregion
    }
}
