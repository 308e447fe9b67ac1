/*
 * Completes a quest condition when a window with the condition's WindowId performs the condition's
 * WindowAction. Subscribe attaches a handler to the UI controller's WindowActionPerformed event
 * and Unsubscribe detaches it. CheckFirstpassConditionState asks the UI controller for that
 * window, and if the lookup returns null it fulfils the condition at once without waiting for any
 * event. Each completion path unsubscribes first, then sets IsConditionFullfilled and raises the
 * fulfilled notification.
 */
using DRARITEC.UI;
using UnityDI;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions
{
    public class WindowActionConditionController : ConditionController<DRARITEC.NodeQuestSystem.Data.Conditions.WindowActionCondition>
    {
        #region Dependency

        [Dependency]
        public BaseUIController BaseUiController
        {
            get;
            set;
        }

        #endregion

        public WindowActionConditionController()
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
            ConditionData = condition as Data.Conditions.WindowActionCondition;
        }

        public override void CheckFirstpassConditionState()
        {
            base.CheckFirstpassConditionState();
            
            // The second argument passed to GetOpenedWindow is true; when no window comes back,
            // the condition counts as met straight away, whatever action it names.
            var currentWindow = BaseUiController.GetOpenedWindow(ConditionData.WindowId, true);
            if (currentWindow == null)
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }
        
        public override void Unsubscribe()
        {
            base.Unsubscribe();
            BaseUiController.WindowActionPerformed -= OnWindowActionPerformed;
        }

        private void OnWindowActionPerformed(BaseWindow wnd, WindowAction action)
        {
            // Both the window id and the action must match, so the same window performing a
            // different action is ignored.
            if ((wnd.WindowId == ConditionData.WindowId) && (action == ConditionData.WindowAction))
            {
                Unsubscribe();
                IsConditionFullfilled = true;
                OnConditionFullfilled();
            }
        }

        public override void Subscribe()
        {
            base.Subscribe();
             
            BaseUiController.WindowActionPerformed += OnWindowActionPerformed;
        }
    }
}
