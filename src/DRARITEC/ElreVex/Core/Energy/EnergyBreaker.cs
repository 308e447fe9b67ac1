/*
 * Decides when to open the TiredScreen window for a character whose energy ran out.
 * EnergyController events set or clear a pending flag together with the remembered character id.
 * LateUpdate polls this at most every 1.5 seconds and opens the screen only when the location is
 * loaded, all input is enabled, the HUD is the only open UI without a popup, no dialog is shown,
 * the slept character is the current one, and the scene is not Empty, hub or tutorial.
 * TiredScreenClosed must be called afterwards, since IsShowingTiredScreen blocks both new screens
 * and incoming energy events.
 */
using System;
using System.Linq;
using DRARITEC.ElreVex.Models;
using DRARITEC.UI;
using UnityDI.SceneObjectBinding;
using DRARITEC.ElreVex.UI;
using DRARITEC.ElreVex.Wrappers;
using UnityDI;
using UnityEngine;

namespace DRARITEC.ElreVex.Core.Energy
{
    public class EnergyBreaker : SceneObject
    {
        private const WindowId HudWindowId = WindowId.GameHUD;
        private const ScenesSystem.SceneId HubScene = ScenesSystem.SceneId.LOC_Hub;
        private const ScenesSystem.SceneId TutorialScene = ScenesSystem.SceneId.LOC_Tutorial;
        private const ScenesSystem.SceneId EmptyScene = ScenesSystem.SceneId.Empty;
        
        [Dependency]
        public EnergyController EnergyController { get; set; }
        
        [Dependency]
        public NodeQuestSystem.ILocationLoadedChecker LocationLoadedChecker { get; set; }
        
        [Dependency]
        public DRARITEC.UI.BaseUIController BaseUiController { get; set; }

        [Dependency] 
        public Controllers.UserInputController UserInputController { get; set; }
        
        [Dependency] 
        public EntitySystem.Controllers.ICurrentCharacterController CurrentCharacterController { get; set; }

        [Dependency] 
        public ILeoTigDialogWrapper DialogWrapper { get; set; }
        
        [Dependency] 
        public ScenesSystem.ScenesSystemController ScenesSystemController { get; set; }

        /// <summary>
        /// Last character reported as out of energy; reset to None only when its own tired screen
        /// is closed.
        /// </summary>
        private EntitySystem.EntityIDs _sleptCharacter;

        /// <summary>
        /// Pending request to show the tired screen, consumed by LateUpdate's checks.
        /// </summary>
        private bool _hasNeedToTired;

        public bool IsShowingTiredScreen { get; private set; }

        /// <summary>
        /// Set from outside; while true, spent and restored events are dropped instead of updating
        /// the pending state.
        /// </summary>
        [HideInInspector]
        public bool IsShowingSelectCharWnd;
        
        public override void Awake()
        {
            base.Awake();
            EnergyController.EnergySpent += OnEnergySpent;
            EnergyController.EnergyRestored += OnEnergyRestored;
            // Starting the timer now delays the first LateUpdate check by the full interval.
            _currentDateTime = DateTime.UtcNow;
        }

        private void OnEnergyRestored(CharacterEnergyData obj)
        {
            if (IsShowingTiredScreen)
            {
                return;
            }
            
            if (IsShowingSelectCharWnd)
            {
                return;
            }
            
            // Restoring a different character leaves the pending request for the slept one in
            // place.
            if (_sleptCharacter == obj.PlayableCharId)
            {
                _hasNeedToTired = false;
            }
        }

        private void OnEnergySpent(CharacterEnergyData obj)
        {
            if (IsShowingTiredScreen)
            {
                return;
            }
            
            if (IsShowingSelectCharWnd)
            {
                return;
            }
            
            // A later spent event for another character replaces the remembered one, so only the
            // most recent character can get the screen.
            _sleptCharacter = obj.PlayableCharId;
            _hasNeedToTired = true;
        }

        /// <summary>
        /// Closing a screen for a different character only clears IsShowingTiredScreen. The pending
        /// request stays, so the screen can reopen for the remembered character.
        /// </summary>
        public void TiredScreenClosed(EntitySystem.EntityIDs character)
        {
            if (character == _sleptCharacter)
            {
                _hasNeedToTired = false;
                _sleptCharacter = EntitySystem.EntityIDs.None;
            }
            IsShowingTiredScreen = false;
        }
        
        private const float UpdateInSeconds = 1.5f;
        private DateTime _currentDateTime;
        private void LateUpdate()
        {
            // Throttles the polling by UTC wall-clock time rather than frame count.
            if (DateTime.UtcNow.Subtract(_currentDateTime).TotalSeconds < UpdateInSeconds)
            {
                return;
            }

            _currentDateTime = DateTime.UtcNow;
            // The conditions are evaluated left to right and stop at the first false one, so the
            // cheap pending flag is checked before the UI and dialog queries.
            if (_hasNeedToTired
                && LocationLoadedChecker.IsLocationLoaded()
                && UserInputController.IsInputTypeEnabled(UserInputType.All)
                && !UserInputController.IsAnyInputDisabled()
                && BaseUiController.LastWindow.WindowId == HudWindowId
                && BaseUiController.LastPopup == null
                && BaseUiController.OpenedWindows.Count == 1 
                && BaseUiController.LastUiInList.WindowId == HudWindowId
                && !BaseUiController.IsApplyingVisibilityRules
                && CurrentCharacterController.CurrentCharacterId == _sleptCharacter
                && !IsShowingTiredScreen
                && !DialogWrapper.IsCurrentlyShowingDialog
                && !DialogWrapper.IsCurrentlyShowingQuestDialog
                && ScenesSystemController.GetCurrentSneneId() != EmptyScene
                && ScenesSystemController.GetCurrentSneneId() != HubScene
                && ScenesSystemController.GetCurrentSneneId() != TutorialScene
                )
            {
                Debug.Log("[EnergyBreaker] Showing TiredScreen!");
                var screen = BaseUiController.OpenWindow<UI.TiredScreen>(WindowId.TiredScreen, false, true);
                screen.SetCharacter(_sleptCharacter);
                // The pending flag stays set while the screen is open; this flag alone prevents a
                // second window on the next poll.
                IsShowingTiredScreen = true;
            }
        }
    }
}
