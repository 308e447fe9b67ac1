/*
 * Quest inspector window. On open it creates one QuestChooser per non-null quest under the list
 * parent, and clicking one selects that quest and refreshes the detail labels. Two buttons act on
 * the selection: one flips its pause flag, the other toggles or starts it, and each ends with
 * UpdateQuestInfo. On close the choosers are destroyed and the list emptied, so each open rebuilds
 * it from the quest system's current state.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Nodes;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.UI;
using UnityDI;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class QuestsDebugWindow : ClosableBaseWindow
    {
        [SerializeField] private QuestChooser _questChooser;
        [SerializeField] private Transform _questChoosersParent;

        [SerializeField] private Text _questId;
        [SerializeField] private Text _questStatus;
        [SerializeField] private Text _questStage;
        [SerializeField] private Text _questPaused;
        [SerializeField] private Text _questRunning;
        [SerializeField] private Text _questCurAct;
        [SerializeField] private Text _questCurActComment;
        [SerializeField] private Text _questNextAct;

        [SerializeField] private Button _setPaused;
        [SerializeField] private Button _setActive;
        
        /// <summary>
        /// Choosers created by OnOpen, kept here so OnClose can destroy them.
        /// </summary>
        private List<QuestChooser> _questChoosers = new List<QuestChooser>();
        [Dependency] public IQuestSystem QuestSystem { get; set; }
        /// <summary>
        /// Null means nothing is selected. UpdateQuestInfo then writes 'Quest is null!' to the
        /// quest labels.
        /// </summary>
        private Quest _currentlySelectedQuest = null;
        protected override void OnOpen()
        {
            base.OnOpen();
            // Null quests are skipped and the rest are ordered by their model's quest id. Init and
            // selection match on QuestData.QuestId instead.
            var quests = QuestSystem.Quests.Where(x => x != null)
                .OrderBy(x => x.QuestModel.QuestId).ToList();
            foreach (var quest in quests)
            {
                // Instantiate runs Awake on an active copy, so Init can use the copy's cached
                // button. SetParent keeps the world scale, so the local scale is reset to 1
                // afterwards to match the new parent.
                var chooser = Instantiate(_questChooser);
                chooser.transform.SetParent(_questChoosersParent);
                chooser.transform.localScale = new Vector3(1f,1f,1f);
                chooser.Init(quest.QuestData.QuestId);
                chooser.ButtonClick += ChooserOnButtonClick;
                _questChoosers.Add(chooser);
            }
            _setPaused.onClick.AddListener(SetQuestPause);
            _setActive.onClick.AddListener(SetQuestActive);
            // The selection is cleared on each open, so the detail panel starts in its empty
            // state.
            _currentlySelectedQuest = null;
            UpdateQuestInfo();
        }

        /// <summary>
        /// Looks the quest up again by id. If none matches, the selection becomes null and the
        /// panel shows the empty messages.
        /// </summary>
        private void ChooserOnButtonClick(QuestIDs questIDs)
        {
            var quest = QuestSystem.Quests.FirstOrDefault(x => x.QuestData.QuestId == questIDs);
            _currentlySelectedQuest = quest;
            UpdateQuestInfo();
        }

        /// <summary>
        /// Flips IsPaused on the selected quest and does nothing without a selection.
        /// </summary>
        private void SetQuestPause()
        {
            if(_currentlySelectedQuest == null)
                return;
            _currentlySelectedQuest.IsPaused = !_currentlySelectedQuest.IsPaused;
            UpdateQuestInfo();
        }

        /// <summary>
        /// A runnable quest has its IsCurrentlyRunning flag flipped. Otherwise the quest system is
        /// asked to start it with QuestStages.None and a null first argument.
        /// </summary>
        private void SetQuestActive()
        {
            if(_currentlySelectedQuest == null)
                return;

            if (_currentlySelectedQuest.QuestData.IsRunnable)
            {
                _currentlySelectedQuest.IsCurrentlyRunning =
                    !_currentlySelectedQuest.IsCurrentlyRunning;
            }
            else
            {
                QuestSystem.StartQuest(null, _currentlySelectedQuest.QuestData.QuestId, QuestStages.None);
            }
                
            UpdateQuestInfo();
        }

        /// <summary>
        /// The current-action labels need the action's node to be a BaseQuestNode. A quest whose
        /// node is another type therefore shows 'Quest is null!' there even though the quest
        /// exists. The next-action label falls back to 'Next action is null!' when any link in the
        /// CurrentAction.NextQuestAction chain is null.
        /// </summary>
        private void UpdateQuestInfo()
        {
            BaseQuestNode curActAsBaseQuestNode = null;
            if ((_currentlySelectedQuest != null) && (_currentlySelectedQuest.CurrentAction != null))
            {
                curActAsBaseQuestNode = _currentlySelectedQuest.CurrentAction.BaseNode as BaseQuestNode;
            }
            _questId.text = _currentlySelectedQuest == null ? "Quest is null!" : _currentlySelectedQuest.QuestData.QuestId.ToString();
            _questStatus.text = _currentlySelectedQuest == null ? "Quest is null!" : _currentlySelectedQuest.QuestData.QuestState.ToString();
            _questStage.text = _currentlySelectedQuest == null ? "Quest is null!" : _currentlySelectedQuest.QuestData.QuestStage.ToString();
            _questPaused.text = _currentlySelectedQuest == null ? "Quest is null!" : _currentlySelectedQuest.IsPaused.ToString();
            _questRunning.text = _currentlySelectedQuest == null ? "Quest is null!" : _currentlySelectedQuest.QuestData.IsRunnable.ToString();
            _questCurAct.text = curActAsBaseQuestNode == null ? "Quest is null!" : curActAsBaseQuestNode.Title;
            _questCurActComment.text = curActAsBaseQuestNode == null ? "Quest is null!" : curActAsBaseQuestNode.BaseQuestData.Comment;
            _questNextAct.text = _currentlySelectedQuest != null 
                                 && _currentlySelectedQuest.CurrentAction != null
                                 && _currentlySelectedQuest.CurrentAction.NextQuestAction != null
                ? _currentlySelectedQuest.CurrentAction.NextQuestAction.BaseNode.Title
                : "Next action is null!";
        }

        /// <summary>
        /// Back, hide, block and custom actions have empty bodies in this window.
        /// </summary>
        public override void OnBackButtonAction()
        {
            
        }

        protected override void OnHideAction(bool isHided)
        {
        }

        protected override void OnBlockAction(bool isBlocked)
        {
        }

        public override void OnCustomAction(string action)
        {
        }

        /// <summary>
        /// Without this cleanup, each open would add another full set of choosers to the list
        /// parent.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            for (int i = 0; i < _questChoosers.Count; i++)
            {
                Destroy(_questChoosers[i].gameObject);
            }
            _questChoosers.Clear();
        }
    }
}
