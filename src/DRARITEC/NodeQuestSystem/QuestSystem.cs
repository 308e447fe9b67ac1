/*
 * Runs node-graph quests at runtime. Quest canvases are loaded from resources, and each canvas
 * becomes a Quest whose actions are resolved one per node through the DI container. LateUpdate
 * then moves every running quest forward one action at a time. InitQuests and StartPlayerQuests
 * build quests as a Concat of one-item observables, then start them through StartQuest and
 * InvokeQuestExecution. Four busy flags and the save system's saving flag keep LateUpdate from
 * advancing any action while quests are being built or started. The Set* methods write state onto
 * the quest or its QuestData and raise the matching event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Nodes;
using DRARITEC.NodeQuestSystem.QuestActions;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using NodeEditorFramework;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem
{
    public class QuestSystem : SceneObject, IQuestSystem
    {
        /// <summary>
        /// Filled once in Awake from the "Quests" resources folder; each canvas carries a QuestId
        /// and the node graph that a quest's actions are built from.
        /// </summary>
        private List<QuestSystemCanvasType> _questsInResources;
        /// <summary>
        /// True from the start of InitQuests until its build sequence completes; LateUpdate skips
        /// the whole frame while it is set.
        /// </summary>
        private bool _questsIniting;
        /// <summary>
        /// True from the start of StartPlayerQuests until every saved quest has been handed to
        /// StartQuest; it blocks LateUpdate the same way.
        /// </summary>
        private bool _questsStarting;
        /// <summary>
        /// Raised for the duration of InvokeQuestExecution and cleared on both of its exits.
        /// </summary>
        private bool _hasSingleQuestExecution;
        private bool _hasSingleQuestStart;
        /// <summary>
        /// Live quests, created in Awake, so every method that reads it relies on Awake having run.
        /// InitQuestSync returns an existing quest rather than adding a second one with the same
        /// id, and FinishQuest removes entries.
        /// </summary>
        private List<Quest> _quests;
        /// <summary>
        /// Saved QuestData as passed to InitQuests; UpdateQuestPairs swaps in the live QuestData of
        /// quests in the list.
        /// </summary>
        private List<QuestData> _questPairs = new List<QuestData>();

        [Dependency]
        public Container Container { get; set; }

        [Dependency]
        public QuestModelKeeper QuestModelKeeper { get; set; }

        [Dependency]
        public ILocationController LocationController { get; set; }

        [Dependency]
        public ISaveSystem SaveSystem { get; set; }

        public List<Quest> Quests
        {
            get { return _quests; }
        }

        public List<QuestSystemCanvasType> QuestsCanvases
        {
            get { return _questsInResources; }
        }

        public event Action<Quest, QuestState> QuestStateChanged;
        public event Action<Quest, QuestStages> QuestStageChanged;
        public event Action<Quest, BaseQuestAction> QuestCurrentActionChanged;
        public event Action<Quest, bool> QuestSetPause;

        /// <summary>
        /// Returns the first quest with the id, or null when the list is null, empty or has no
        /// match; the Set* methods treat null as "ignore silently".
        /// </summary>
        private Quest GetQuest(QuestIDs questId)
        {
            if (_quests != null && _quests.Count > 0)
                return _quests.FirstOrDefault(x => x.QuestData.QuestId == questId);
            return null;
        }

        protected virtual void OnQuestStateChanged(Quest quest, QuestState newState)
        {
            if (QuestStateChanged != null)
                QuestStateChanged(quest, newState);
        }

        protected virtual void OnQuestStageChanged(Quest quest, QuestStages newStage)
        {
            if (QuestStageChanged != null)
                QuestStageChanged(quest, newStage);
        }

        protected virtual void OnQuestCurrentActionChanged(Quest quest, BaseQuestAction newCurrentAction)
        {
            if (QuestCurrentActionChanged != null)
                QuestCurrentActionChanged(quest, newCurrentAction);
        }

        /// <summary>
        /// Applies the pause state to every action flagged IsExecutable and then raises
        /// QuestSetPause. Quest.IsPaused itself is set by the caller, SetQuestPaused, before this
        /// runs.
        /// </summary>
        protected virtual void OnQuestSetPaused(Quest quest, bool isPaused)
        {
            if (quest == null)
            {
                Debug.LogError("[QuestSystem]: OnQuestSetPaused - Quest is null!");
                return;
            }

            List<BaseQuestAction> executableActions = quest.QuestActions.Where(x => x.IsExecutable).ToList();
            // The current action is added even when it isn't flagged executable, so it always gets
            // the pause state; the error log only marks the mismatch.
            if (!executableActions.Contains(quest.CurrentAction) && quest.CurrentAction != null)
            {
                Debug.LogError("[QuestSystem]: CurrentAction isn't in executableActions!");
                executableActions.Add(quest.CurrentAction);
            }

            foreach (BaseQuestAction action in executableActions)
                action.SetActionPaused(isPaused);

            if (QuestSetPause != null)
                QuestSetPause(quest, isPaused);
        }

        /// <summary>
        /// Unknown ids are ignored without a log; a quest with no QuestData is logged and left
        /// unchanged, and no event is raised.
        /// </summary>
        public void SetQuestState(QuestIDs questId, QuestState questState)
        {
            Quest quest = GetQuest(questId);
            if (quest != null)
            {
                if (quest.QuestData == null)
                {
                    Debug.LogError("[QuestSystem]: SetQuestState - QuestData is null!");
                    return;
                }

                quest.QuestData.QuestState = questState;
                OnQuestStateChanged(quest, questState);
            }
        }

        public void SetQuestStage(QuestIDs questId, QuestStages questStage)
        {
            Quest quest = GetQuest(questId);
            if (quest == null)
                return;

            if (quest.QuestData == null)
            {
                Debug.LogError("[QuestSystem]: SetQuestStage - QuestData is null!");
                return;
            }

            quest.QuestData.QuestStage = questStage;
            OnQuestStageChanged(quest, questStage);
        }

        /// <summary>
        /// Id-based overload: an unknown id returns quietly, while a null action is logged and
        /// leaves CurrentAction unchanged.
        /// </summary>
        public void SetQuestCurrentAction(QuestIDs questId, BaseQuestAction questAction)
        {
            Quest quest = GetQuest(questId);
            if (quest == null)
                return;

            if (questAction == null)
            {
                // The message reads quest.QuestData.QuestId, so this log relies on the quest
                // having QuestData.
                Debug.LogError("[QuestSystem]: SetQuestCurrentAction - QuestAction is null! Quest ID: " + quest.QuestData.QuestId);
                return;
            }

            quest.CurrentAction = questAction;
            OnQuestCurrentActionChanged(quest, questAction);
        }

        /// <summary>
        /// Same as the id overload but takes the quest directly, so a null quest is logged instead
        /// of being ignored.
        /// </summary>
        public void SetQuestCurrentAction(Quest quest, BaseQuestAction questAction)
        {
            if (quest == null)
            {
                Debug.LogError("[QuestSystem]: SetQuestCurrentAction - Quest is null!");
                return;
            }

            if (questAction == null)
            {
                Debug.LogError("[QuestSystem]: SetQuestCurrentAction - QuestAction is null! Quest ID: " + quest.QuestData.QuestId);
                return;
            }

            quest.CurrentAction = questAction;
            OnQuestCurrentActionChanged(quest, questAction);
        }

        /// <summary>
        /// Order matters: OnQuestSetPaused clears the actions' pause first, and only then is the
        /// current action's StartExecution called, and only when resuming.
        /// </summary>
        public void SetQuestPaused(QuestIDs questId, bool isPaused)
        {
            Quest quest = GetQuest(questId);
            if (quest == null)
                return;

            quest.IsPaused = isPaused;
            OnQuestSetPaused(quest, isPaused);
            if (!isPaused && quest.CurrentAction != null)
                quest.CurrentAction.StartExecution();
        }

        /// <summary>
        /// Reading this property changes it: each read merges live quest data into the saved list
        /// before returning it.
        /// </summary>
        public List<QuestData> QuestPairs
        {
            get
            {
                UpdateQuestPairs();
                return _questPairs;
            }
        }

        /// <summary>
        /// For each live quest, an entry with the same id is removed and the live QuestData
        /// appended, so replaced entries move to the end. Example: pairs [A saved, B saved] with
        /// live [A] become [B saved, A live]. Ids with no live quest keep their saved entry.
        /// </summary>
        private void UpdateQuestPairs()
        {
            if (_quests == null || _quests.Count == 0)
                return;

            foreach (Quest quest in _quests)
            {
                QuestData existing = _questPairs.FirstOrDefault(x => x.QuestId == quest.QuestData.QuestId);
                if (existing != null)
                {
                    _questPairs.Remove(existing);
                    _questPairs.Add(quest.QuestData);
                }
                else
                {
                    _questPairs.Add(quest.QuestData);
                }
            }
        }

        /// <summary>
        /// DontDestroyOnLoad keeps the system and its quests across scene loads; canvases are
        /// loaded only while the list is still null.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            DontDestroyOnLoad(this);
            _quests = new List<Quest>();
            if (_questsInResources == null)
            {
                _questsInResources = new List<QuestSystemCanvasType>();
                _questsInResources = Resources.LoadAll<QuestSystemCanvasType>("Quests").ToList();
            }
        }

        /// <summary>
        /// Copies the list, not the QuestData objects inside it. A canvas with a saved entry is
        /// built unless that entry is Finished; a canvas with no saved entry is built only if
        /// QuestModelKeeper has a model for it. Example: saved [Q1 Finished, Q2 InProgress] and
        /// canvases Q1, Q2, Q3 with a model for Q3 build Q2 then Q3.
        /// </summary>
        public void InitQuests(List<QuestData> questStates, Action onCompleted)
        {
            _questsIniting = true;
            _questPairs = new List<QuestData>(questStates);
            var initializers = new List<IObservable<Quest>>();

            // Canvases with QuestId None are never built.
            foreach (QuestSystemCanvasType questInResource in _questsInResources.Where(x => x.QuestId != QuestIDs.None).ToList())
            {
                QuestData savedData = _questPairs.FirstOrDefault(x => x.QuestId == questInResource.QuestId);
                if (savedData != null)
                {
                    if (savedData.QuestState != QuestState.Finished && questInResource != null)
                        initializers.Add(InitQuestAsync(questInResource));
                }
                else
                {
                    QuestModel model = QuestModelKeeper.QuestModels.FirstOrDefault(x => x.QuestId == questInResource.QuestId);
                    if (questInResource != null && model != null)
                        initializers.Add(InitQuestAsync(questInResource));
                }
            }

            // Concat subscribes to each builder only after the previous one completes, so quests
            // are built one after another in canvas order. An empty list completes at once, which
            // still clears the flag and runs onCompleted.
            IObservable<Quest> sequence = initializers.Concat();
            sequence.DoOnCompleted(() =>
            {
                _questsIniting = false;
                if (onCompleted != null)
                    onCompleted();
            }).Subscribe();
        }

        /// <summary>
        /// The build runs on each subscription, not when this is called; the emitted quest may be
        /// null when InitQuestSync fails, and the observable still completes.
        /// </summary>
        private IObservable<Quest> InitQuestAsync(QuestSystemCanvasType questCanvas)
        {
            return Observable.Create<Quest>(observer =>
            {
                Quest quest = InitQuestSync(questCanvas);
                observer.OnNext(quest);
                observer.OnCompleted();
                return Disposable.Empty;
            });
        }

        /// <summary>
        /// Returns null for a null canvas or a quest id with no model, and returns the live quest
        /// instead of creating a duplicate. A new quest always starts with fresh QuestData in
        /// InProgress, whatever state was saved.
        /// </summary>
        private Quest InitQuestSync(QuestSystemCanvasType questCanvas)
        {
            if (questCanvas == null)
            {
                Debug.LogError("[QuestSystem] InitQuestSync - QuestCanvas is null");
                return null;
            }

            Quest existing = _quests.FirstOrDefault(x => x.QuestData.QuestId == questCanvas.QuestId);
            if (existing != null)
            {
                Debug.LogWarning("Quest " + existing.QuestData.QuestId + " already initiated!");
                return existing;
            }

            var quest = new Quest
            {
                QuestData = new QuestData
                {
                    QuestId = questCanvas.QuestId,
                    QuestState = QuestState.InProgress
                },
                QuestModel = QuestModelKeeper.QuestModels.FirstOrDefault(x => x.QuestId == questCanvas.QuestId)
            };

            if (quest.QuestData == null || quest.QuestModel == null)
            {
                Debug.LogError("[QuestSystem] InitQuestSync - QuestData or QuestModel is null");
                return null;
            }

            // The quest is added to the list before its actions are built, so nodes that fail to
            // resolve leave it in the list with fewer actions.
            _quests.Add(quest);
            quest.QuestActions = new List<BaseQuestAction>();

            // Only nodes that implement IGetActionType produce actions. Each type is resolved from
            // the container, and a failed or non-action result is logged and that node skipped, so
            // the other nodes are still built.
            foreach (Node node in questCanvas.nodes)
            {
                if (node is IGetActionType)
                {
                    Type actionType = ((IGetActionType)node).GetActionType();
                    try
                    {
                        var action = Container.Resolve(actionType, null) as BaseQuestAction;
                        if (action == null)
                        {
                            Debug.LogError("[QuestSystem]: Action is null! Type " + actionType);
                            continue;
                        }

                        // The quest id is written onto the node before action.Init receives it.
                        var questNode = node as BaseQuestNode;
                        if (questNode != null)
                            questNode.QuestId = questCanvas.QuestId;

                        action.Init(node);
                        quest.QuestActions.Add(action);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("Can't resolve action for: " + node.Title + " \nerror: " + e);
                    }
                }
            }

            // Connections are wired only after every action exists, because each action is given
            // the whole list; wiring inside the loop above would hand early actions a partial
            // list.
            foreach (BaseQuestAction action in quest.QuestActions)
                action.SetActionConnection(quest.QuestActions);

            SetInitPauseFlag(quest);
            return quest;
        }

        /// <summary>
        /// Override point for a quest's initial pause flag; the default builds every quest
        /// unpaused.
        /// </summary>
        protected virtual void SetInitPauseFlag(Quest quest)
        {
            quest.IsPaused = false;
        }

        /// <summary>
        /// Each frame, for each running, unpaused quest whose current action is neither executing
        /// nor paused, starts that action's NextQuestAction. The whole frame is skipped while any
        /// busy flag is set or a save is in progress.
        /// </summary>
        private void LateUpdate()
        {
            if (_questsIniting || _questsStarting || _hasSingleQuestExecution || _hasSingleQuestStart ||
                SaveSystem.IsCurrentlySaving)
                return;

            for (int i = 0; i < _quests.Count; i++)
            {
                Quest quest = _quests[i];
                if (quest.QuestData.IsRunnable && quest.IsCurrentlyRunning && !quest.IsPaused &&
                    !quest.CurrentAction.IsCurrentlyExecuting && !quest.CurrentAction.IsPaused &&
                    !_questsIniting && !_questsStarting && !_hasSingleQuestExecution && !_hasSingleQuestStart)
                {
                    // Nothing here reassigns CurrentAction; the next frame tests whatever
                    // CurrentAction is by then.
                    BaseQuestAction nextAction = quest.CurrentAction.NextQuestAction;
                    if (nextAction != null)
                    {
                        Debug.Log(string.Format(
                            "[QuestSystem] Starting next action \nQuestId: {0} \nQuestAction: {1} \nQuestActionComment: {2}",
                            quest.QuestData.QuestId, nextAction.BaseNode.Title,
                            ((BaseQuestNode)nextAction.BaseNode).BaseQuestData.Comment));
                        nextAction.StartExecution();
                    }
                }
                else if (quest.CurrentAction is SaveStateAction)
                {
                    Debug.Log(string.Format("[QuestSystem] SaveStateAction is stuck\nComment: " +
                                            ((BaseQuestNode)quest.CurrentAction.BaseNode).BaseQuestData.Comment +
                                            "\nQuestStage: " + quest.QuestData.QuestStage +
                                            "\nCurrentLocation: " + LocationController.CurrentSceneId +
                                            "\nIsRunnable: " + quest.QuestData.IsRunnable +
                                            "\nIsCurrentlyRunning: " + quest.IsCurrentlyRunning +
                                            "\nIsPaused: " + quest.IsPaused +
                                            "\nCurrentAction.IsCurrentlyExecuting : " + quest.CurrentAction.IsCurrentlyExecuting +
                                            "\nCurrentAction.IsPaused : " + quest.CurrentAction.IsPaused +
                                            "\n_questsIniting: " + _questsIniting +
                                            "\n_questsStarting: " + _questsStarting +
                                            "\n_hasSingleQuestExecution: " + _hasSingleQuestExecution +
                                            "\n_hasSingleQuestStart: " + _hasSingleQuestStart));
                }
            }
        }

        /// <summary>
        /// Only saved quests that are not Finished and are runnable are taken. Quests missing from
        /// the list are built first, then each one is passed to StartQuest with its saved stage, so
        /// it resumes from the state action for that stage rather than from its StartAction.
        /// </summary>
        public void StartPlayerQuests(Action onComplete, List<QuestData> questStates)
        {
            _questsStarting = true;
            List<QuestData> notFinishedQuests = questStates
                .Where(x => x.QuestState != QuestState.Finished && x.IsRunnable).ToList();
            var initializers = new List<IObservable<Quest>>();

            foreach (QuestData questData in notFinishedQuests)
            {
                QuestSystemCanvasType canvas = _questsInResources.FirstOrDefault(x => x.QuestId == questData.QuestId);
                Quest quest = _quests.FirstOrDefault(x => x.QuestData.QuestId == questData.QuestId);
                // The canvas can be null if no resource matches the saved id. InitQuestSync then
                // logs an error and builds nothing.
                if (quest == null)
                    initializers.Add(InitQuestAsync(canvas));
            }

            IObservable<Quest> sequence = initializers.Concat();
            // ObserveOnMainThread delivers the completion on Unity's main thread before quests are
            // started and onComplete runs.
            sequence.ObserveOnMainThread().DoOnCompleted(() =>
            {
                foreach (QuestData questData in notFinishedQuests)
                    StartQuest(null, questData.QuestId, questData.QuestStage);

                _questsStarting = false;
                if (onComplete != null)
                    onComplete();
            }).Subscribe();
        }

        /// <summary>
        /// A live quest starts at once and onComplete runs synchronously; otherwise the quest is
        /// built from its canvas first, and onComplete runs even when the build fails. A stage of
        /// None starts from the StartAction.
        /// </summary>
        public void StartQuest(Action onComplete, QuestIDs questId, QuestStages stage = QuestStages.None)
        {
            Quest quest = _quests.FirstOrDefault(x => x.QuestData.QuestId == questId);
            if (quest == null)
            {
                QuestSystemCanvasType canvas = _questsInResources.FirstOrDefault(x => x.QuestId == questId);
                // The lookup inside the callback returns null if InitQuestSync failed, and
                // execution is then skipped.
                InitQuestAsync(canvas).DoOnCompleted(() =>
                {
                    Quest initiatedQuest = _quests.FirstOrDefault(x => x.QuestData.QuestId == questId);
                    if (initiatedQuest != null)
                        InvokeQuestExecution(initiatedQuest, stage);
                    if (onComplete != null)
                        onComplete();
                }).Subscribe();
            }
            else
            {
                InvokeQuestExecution(quest, stage);
                if (onComplete != null)
                    onComplete();
            }
        }

        /// <summary>
        /// Only drops the quest from the live list: no state is changed and no event raised,
        /// LateUpdate stops advancing it, and a later StartQuest would rebuild it from its canvas.
        /// </summary>
        public void FinishQuest(QuestIDs questId)
        {
            Quest quest = _quests.FirstOrDefault(x => x.QuestData.QuestId == questId);
            if (quest != null)
                _quests.Remove(quest);
        }

        /// <summary>
        /// Override point for the pause state applied at start; the default returns false, so
        /// SetQuestPaused also restarts the current action.
        /// </summary>
        protected virtual bool IsQuestPaused(Quest quest)
        {
            return false;
        }

        /// <summary>
        /// Does nothing when the quest is already running and runnable. Otherwise it picks the
        /// start action and starts it only if the quest isn't yet runnable; when the action is
        /// found but the quest is already runnable, the same error is logged.
        /// </summary>
        private void InvokeQuestExecution(Quest initiedQuest, QuestStages stage = QuestStages.None)
        {
            _hasSingleQuestExecution = true;
            if (initiedQuest.IsCurrentlyRunning && initiedQuest.QuestData.IsRunnable)
            {
                _hasSingleQuestExecution = false;
                return;
            }

            BaseQuestAction startAction;
            if (stage != QuestStages.None)
            {
                // With a stage, the first state action that is save-active for that exact stage is
                // chosen. For example, with state actions for Stage1 and Stage2, Stage2 picks the
                // second. The items come from QuestActions, so the cast back to BaseQuestAction
                // holds.
                startAction = (BaseQuestAction)initiedQuest.QuestActions.OfType<IStateAction>()
                    .FirstOrDefault(x => x.IsSaveActive && x.QuestStage == stage);
            }
            else
            {
                startAction = initiedQuest.QuestActions.FirstOrDefault(x => x is StartAction);
            }

            if (startAction != null && !initiedQuest.QuestData.IsRunnable)
            {
                startAction.StartExecution();
                // The flags are set after StartExecution, so LateUpdate begins advancing this
                // quest only from here on.
                initiedQuest.QuestData.IsRunnable = true;
                initiedQuest.IsCurrentlyRunning = true;
                // SetQuestPaused finds the quest by id in the live list, so it only takes effect
                // for quests held there.
                SetQuestPaused(initiedQuest.QuestData.QuestId, IsQuestPaused(initiedQuest));
            }
            else
            {
                Debug.LogError("Quest System: Can not find start action for quest: " + initiedQuest.QuestData.QuestId);
            }

            _hasSingleQuestExecution = false;
        }
    }
}
