/*
 * Completes a quest condition when a scene whose id equals the condition's SceneId finishes
 * loading. After Init stores the typed condition data, Subscribe attaches a handler to the scene
 * system's LocationFullyLoaded event and Unsubscribe removes it. CheckFirstpassConditionState can
 * also test the current scene, but only when CheckSceneOnInit is set. Both paths end in
 * CheckCondition, which on a match detaches the handler, sets IsConditionFullfilled and raises the
 * fulfilled notification.
 */
using DRARITEC.ScenesSystem;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class WaitForSceneConditionController : ConditionController<DRARITEC.NodeQuestSystem.Data.Conditions.WaitForSceneCondition>
    {
        #region Dependency

        [Dependency]
        public IScenesSystem ScenesSystem
        {
            get;
            set;
        }

        #endregion
        
        public WaitForSceneConditionController()
        {
            
        }
        
        public override Data.Conditions.Condition BaseCondition
        {
            get
            {
                return ConditionData;
            }
        }

        public override void Init(Data.Conditions.Condition condition, ComparatorAction linkedComparator, Quest linkedQuest)
        {
            base.Init(condition, linkedComparator, linkedQuest);
            ConditionData = condition as Data.Conditions.WaitForSceneCondition;
        }

        /// <summary>
        /// Without CheckSceneOnInit, a condition whose scene is already loaded stays unfulfilled
        /// until that scene loads again.
        /// </summary>
        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
            if (ConditionData.CheckSceneOnInit)
            {
                CheckCondition(ScenesSystem.GetCurrentSneneId());
            }
        }

        public override void Unsubscribe()
        {
            base.Unsubscribe();
            ScenesSystem.LocationFullyLoaded -= OnLocationFullyLoaded;
        }

        public override void Subscribe()
        {
            base.Subscribe();
            ScenesSystem.LocationFullyLoaded += OnLocationFullyLoaded;
        }

        /// <summary>
        /// Load events that arrive while the condition is paused are dropped, not queued, so a
        /// matching load during a pause is missed.
        /// </summary>
        private void OnLocationFullyLoaded(SceneId sceneId)
        {
            if (IsPaused)
            {
                return;
            }
            
            CheckCondition(sceneId);
        }


        /// <summary>
        /// The handler is removed before the flag is set, so later loads of the same scene cannot
        /// fulfil the condition a second time.
        /// </summary>
        private void CheckCondition(SceneId sceneId)
        {
            if (sceneId == ConditionData.SceneId)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
    }
}
