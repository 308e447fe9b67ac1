/*
 * A list entry for one quest. Init looks the quest up by id in the quest system, fills the labels
 * from it, and hooks the button so that a click raises ButtonClick with that id. Awake must run
 * before Init, since Init uses the button that Awake caches.
 */
using System;
using System.Linq;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Quests;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    [RequireComponent(typeof(Button))]
    public class QuestChooser : SceneObject
    {
        [SerializeField] private Text _questId;
        [SerializeField] private Text _questLoc;
        [SerializeField] private Text _questPaused;
        [SerializeField] private Text _questRunning;
        [SerializeField] private Text _questStage;

        private Button _button;
        private Quest _quest;

        [Dependency] public IQuestSystem QuestSystem { get; set; }

        public event Action<QuestIDs> ButtonClick;

        public QuestIDs QuestId { get; private set; }

        public override void Awake()
        {
            base.Awake();
            _button = GetComponent<Button>();
        }

        /// <summary>
        /// The click listener is attached before the null check. An entry whose quest was not
        /// found, or whose quest lacks data or model, therefore still raises ButtonClick with its
        /// id but leaves its labels unchanged.
        /// </summary>
        public void Init(QuestIDs questId)
        {
            QuestId = questId;
            _quest = QuestSystem.Quests.FirstOrDefault(x => x.QuestData.QuestId == QuestId);
            _button.onClick.AddListener(OnButtonClick);
            
            if (_quest == null || _quest.QuestData == null || _quest.QuestModel == null)
                return;
            
            _questId.text = $"Quest ID: {_quest.QuestData.QuestId}";
            _questLoc.text = $"Quest Loc: {_quest.QuestModel.SceneId}";
            _questPaused.text = $"Quest Paused: {_quest.IsPaused}";
            _questRunning.text = $"Quest Running: {_quest.QuestData.IsRunnable}";
            
            // When there is no current action, the stage label keeps whatever text it already had.
            if (_quest.CurrentAction != null)
                _questStage.text = $"Quest Stage: {_quest.CurrentAction.BaseNode.Title}";
        }

        protected void OnButtonClick()
        {
            ButtonClick?.Invoke(QuestId);
        }

        private void OnDestroy()
        {
            _button.onClick.RemoveAllListeners();
        }
    }
}
