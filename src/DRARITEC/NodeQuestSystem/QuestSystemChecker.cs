/*
 * Validates a quest before use. It checks that exactly one quest canvas in the Quests resources
 * carries the given QuestIDs value, and that exactly one model in the loaded QuestModelKeeper does
 * too. It then inspects that canvas for stage rules on its saving nodes and for unconnected knobs.
 * CheckQuest chains the four checks in that order, passes the canvas found by the first check into
 * the last two, stops at the first failure and collects one color-tagged line per check run. The
 * two properties reload their assets from Resources on every read, so each check sees the current
 * asset state.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Data;
using DRARITEC.NodeQuestSystem.Data.Comparators;
using DRARITEC.NodeQuestSystem.Nodes;
using DRARITEC.NodeQuestSystem.Nodes.Comparators;
using DRARITEC.NodeQuestSystem.QuestActions.Actions;
using DRARITEC.NodeQuestSystem.QuestActions.Adders;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.EntitySystem;
using DRARITEC.NodeQuestSystem.QuestActions.Statistics;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.NodeQuestSystem.QuestActions.UI;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using NodeEditorFramework;
using UnityEngine;



namespace DRARITEC.NodeQuestSystem
{
    /// <summary>
    /// Holds no lasting state; the two fields below only keep the result of the latest property
    /// read.
    /// </summary>
    public static class QuestSystemChecker
    {
        //----------------
        // START MODEL CHECKER BLOCK
        private static List<DRARITEC.NodeQuestSystem.Canvas.QuestSystemCanvasType> _questsInResources;
        private static QuestModelKeeper _questModelKeeper;

        /// <summary>
        /// Loads every QuestSystemCanvasType under a Resources folder named Quests on each access.
        /// The field is overwritten every time, so callers get a fresh list rather than a cached
        /// one, and an empty folder yields an empty list.
        /// </summary>
        public static List<DRARITEC.NodeQuestSystem.Canvas.QuestSystemCanvasType> QuestInResources
        {
            get
            {
                _questsInResources = null;
                _questsInResources = Resources.LoadAll<DRARITEC.NodeQuestSystem.Canvas.QuestSystemCanvasType>("Quests").ToList();

                return _questsInResources;
            }
        }

        /// <summary>
        /// Returns the first QuestModelKeeper found under Resources/QuestSystem, reloading it on
        /// every access. If several exist, only the first in load order is used; if none is found,
        /// indexing the empty array throws an IndexOutOfRangeException.
        /// </summary>
        public static QuestModelKeeper QuestModelKeeper
        {
            get
            {
                _questModelKeeper = null;
                var keepers = Resources.LoadAll<QuestModelKeeper>("QuestSystem");
                _questModelKeeper = keepers[0];

                return _questModelKeeper;
            }
        }


        // END MODEL CHECKER BLOCK
        //----------------




        public static bool CheckQuestForUniquess(QuestIDs questId, out DRARITEC.NodeQuestSystem.Canvas.QuestSystemCanvasType canvas, out string checkMessage)
        {
            // Passes only when exactly one canvas has this quest id, and that canvas is returned
            // through canvas. For zero or several matches canvas is null and the message names
            // which case failed. Every message starts with the quest id.
            var filteredCanvases = QuestInResources
                .Where(x => x.QuestId == questId)
                .ToList();

            int count = filteredCanvases.Count;

            if (count == 1)
            {
                canvas = filteredCanvases.FirstOrDefault();
                checkMessage = string.Format("{0} " + "[ПРОЙДЕНО] Проверка квеста на уникальность в ресурсах", questId);
                return true;
            }

            if (count > 1)
            {
                canvas = null;
                checkMessage = string.Format("{0} " + "[ПРОВАЛЕНО] Проверка квеста на уникальность в ресурсах - существут несколько квестов с этим ID",
                    questId);
                return false;
            }

            if (count == 0)
            {
                canvas = null;
                checkMessage = questId + " " + "[ПРОВАЛЕНО] Проверка квеста на уникальность в ресурсах - не существует квеста с этим ID";
                return false;
            }

            canvas = null;
            checkMessage = questId + " " + "[ПРОВАЛЕНО] Проверка квеста на уникальность в ресурсах - стороняя ошибка";
            return false;
        }


        /// <summary>
        /// Uses the same counting rule as the canvas check, but over QuestModelKeeper.QuestModels:
        /// one match passes and is returned, while no match or duplicates fail with a null model.
        /// Each call reloads the keeper through the property.
        /// </summary>
        public static bool CheckQuestForExistanseInDb(QuestIDs questId, out QuestModel questModel, out string checkMessage)
        {
            var filteredQuestModels = QuestModelKeeper.QuestModels
                .Where(x => x.QuestId == questId)
                .ToList();

            int count = filteredQuestModels.Count;
            if (count == 1)
            {
                questModel = filteredQuestModels.FirstOrDefault();
                checkMessage = questId + " " + "[ПРОЙДЕНО] Проверка квеста на уникальность в БД";
                return true;
            }

            if (count > 1)
            {
                questModel = null;
                checkMessage = questId + " " + "[ПРОВАЛЕНО] Проверка квеста на уникальность в БД - cуществует несколько моделей с таким ID";
                return false;
            }

            if (count == 0)
            {
                questModel = null;
                checkMessage = questId + " " + "[ПРОВАЛЕНО] Проверка квеста на уникальность в БД - не существует записи БД для такого квеста";
                return false;
            }

            questModel = null;
            checkMessage = questId + " " + "[ПРОВАЛЕНО] Проверка квеста на уникальность в БД - стороняя ошибка";
            return false;
        }


        /// <summary>
        /// Collects the stages of nodes that persist quest progress and enforces three rules: every
        /// such node has a stage other than None, exactly one stage name contains start, and no
        /// stage whose name lacks finish appears twice. Example: the stages Start, StepA, StepA,
        /// Finish, Finish fail on StepA with a count of 2, while the two Finish entries are
        /// allowed. Every failure returns false with the first problem found, and only the final
        /// message reports a pass.
        /// </summary>
        public static bool CheckSavesUniquenessInCanvas(DRARITEC.NodeQuestSystem.Canvas.QuestSystemCanvasType canvas, out string message)
        {
            var stages = new List<QuestStages>();
            // Only these four node types are inspected; Cast requires each of them to be a
            // BaseQuestNode, and all other nodes are ignored.
            List<BaseQuestNode> nodes = canvas.nodes
                .Where(
                    x => x is ComparatorNode ||
                         x is StartQuestNode ||
                         x is FinishQuestNode ||
                         x is SaveStateQuestNode
                )
                .Cast<BaseQuestNode>()
                .ToList();


            bool returnResult = false;
            string failMessage = string.Empty;

            foreach (var node in nodes)
            {
                // State-saving data must always carry a stage; a None stage stops the scan at
                // once.
                if (node.BaseQuestData is QuestStateData)
                {
                    var data = node.BaseQuestData as QuestStateData;

                    if (data.QuestStage == QuestStages.None)
                    {
                        failMessage = canvas.QuestId + " " + "[ПРОВАЛЕНО] Сейвовая нода с комментарием " + node.BaseQuestData.Comment + " не имеет стейджа";
                        returnResult = false;
                        break;
                    }
                    else
                    {
                        if (data.QuestStage != QuestStages.None)
                        {
                            stages.Add(data.QuestStage);
                        }
                    }
                }

                // Comparator data is checked only when HasStorableData is set, so a comparator
                // that stores nothing may leave its stage at None.
                if (node.BaseQuestData is ComparatorData)
                {
                    var data = node.BaseQuestData as ComparatorData;

                    if (data.HasStorableData)
                    {
                        if (data.QuestStage == QuestStages.None)
                        {
                            failMessage = canvas.QuestId + " " + "[ПРОВАЛЕНО] Сейвовая нода с комментарием " + node.BaseQuestData.Comment + " не имеет стейджа";
                            returnResult = false;
                            break;
                        }
                        else
                        {
                            if (data.QuestStage != QuestStages.None)
                            {
                                stages.Add(data.QuestStage);
                            }
                        }
                    }
                }
            }


            // A missing stage ends the check here, before the start-stage count would run on a
            // partial list.
            if (!string.IsNullOrEmpty(failMessage))
            {
                message = failMessage;
                return returnResult;
            }


            // Start stages are recognised by their lowercased enum name, so any QuestStages member
            // containing start in any letter case counts. Exactly one such entry must be present.
            int countStartStages = stages.Count(x => x.ToString().ToLower().Contains("start"));

            if (countStartStages == 0)
            {
                failMessage = string.Format("{0} " + "[ПРОВАЛЕНО] Стартовый стейдж не найден", canvas.QuestId, countStartStages);
                returnResult = false;
                message = failMessage;
                return returnResult;
            }

            if (countStartStages > 1)
            {
                failMessage = string.Format("{0} " + "[ПРОВАЛЕНО] Стартовый стейдж используется больше 1-го раза", canvas.QuestId, countStartStages);
                returnResult = false;
                message = failMessage;
                return returnResult;
            }


            if (!string.IsNullOrEmpty(failMessage))
            {
                message = failMessage;
                return returnResult;
            }


            // Finish stages may be shared by several nodes, so only the other stages are tested
            // for repeats. A stage that repeats is visited more than once by this loop, but the
            // first count above one ends it.
            var notFinishedStages = stages.Where(x => !x.ToString().ToLower().Contains("finish"));
            foreach (QuestStages notFinishedStage in notFinishedStages)
            {
                int counter = 0;

                // Counts how many collected entries equal this stage; for example, for Start,
                // StepA, StepA the count for StepA is 2.
                for (int i = 0; i < stages.Count; i++)
                {
                    if (stages[i] == notFinishedStage)
                    {
                        counter++;
                    }
                }

                if (counter > 1)
                {
                    failMessage = string.Format("{0} " + "[ПРОВАЛЕНО] {1} используется {2} раз", canvas.QuestId, notFinishedStage, counter);
                    returnResult = false;

                    break;
                }
            }


            if (!string.IsNullOrEmpty(failMessage))
            {
                message = failMessage;
                return returnResult;
            }


            failMessage = string.Format("{0} " + "[ПРОЙДЕНО] Все стейджи используются корректно", canvas.QuestId);
            returnResult = true;

            message = failMessage;
            return returnResult;
        }


        /// <summary>
        /// Passes only when every knob of every BaseQuestNode on the canvas is connected; nodes of
        /// other types are skipped by OfType.
        /// </summary>
        public static bool CheckNodeConnections(DRARITEC.NodeQuestSystem.Canvas.QuestSystemCanvasType canvas, out string message)
        {
            var returnResult = false;
            string failMessage = string.Empty;


            List<Node> notConnectedNodes = canvas.nodes.ToList();


            foreach (BaseQuestNode node in notConnectedNodes.OfType<BaseQuestNode>().ToList())
            {
                // The port lists are refreshed first so that connectionKnobs reflects the node's
                // current ports before connected() is read.
                ConnectionPortManager.UpdatePortLists(node);
                if (node.connectionKnobs != null && node.connectionKnobs.Count > 0)
                {
                    foreach (var connectionKnob in node.connectionKnobs)
                    {
                        if (connectionKnob.connected() == false)
                        {
                            failMessage = string.Format("{0} " + "[ПРОВАЛЕНО] Нода {1} с комментарием | {2} | не имеет всех соединений ",
                                canvas.QuestId, node.Title, node.BaseQuestData.Comment);
                            returnResult = false;

                            // This break leaves only the knob loop and the node loop keeps going,
                            // so when several nodes fail, the message names the last of them.
                            break;
                        }
                    }
                }
            }


            if (!string.IsNullOrEmpty(failMessage))
            {
                message = failMessage;
                return returnResult;
            }


            failMessage = string.Format("{0} " + "[ПРОЙДЕНО] Все ноды имеют соединения", canvas.QuestId);
            returnResult = true;

            message = failMessage;
            return returnResult;
        }


        /// <summary>
        /// Runs the checks in dependency order, because the canvas from the uniqueness check feeds
        /// the later canvas checks. A failure at any step returns early with the messages gathered
        /// so far. Each line is wrapped in a Unity rich-text color tag, green for a pass and red
        /// for a failure, and messages is always created, so it is never null on return.
        /// </summary>
        public static void CheckQuest(QuestIDs questId, out List<string> messages)
        {
            Canvas.QuestSystemCanvasType uniqueCanvas = null;
            QuestModel uniqueQuestModel = null;
            messages = new List<string>();

            string uniqueResponse = string.Empty;
            bool isUnique = CheckQuestForUniquess(questId, out uniqueCanvas, out uniqueResponse);
            messages.Add(string.Format("<color={0}>{1}</color>", (isUnique ? "green" : "red"), uniqueResponse));
            if (isUnique == false)
            {
                return;
            }

            string existInDbResponse = string.Empty;
            bool existDb = CheckQuestForExistanseInDb(questId, out uniqueQuestModel, out existInDbResponse);
            messages.Add(string.Format("<color={0}>{1}</color>", (existDb ? "green" : "red"), existInDbResponse));
            if (existDb == false)
            {
                return;
            }

            string SavesUniquenessResponse = string.Empty;
            bool IsSavesUniquenessInCanvas = CheckSavesUniquenessInCanvas(uniqueCanvas, out SavesUniquenessResponse);
            messages.Add(string.Format("<color={0}>{1}</color>", (IsSavesUniquenessInCanvas ? "green" : "red"), SavesUniquenessResponse));
            if (IsSavesUniquenessInCanvas == false)
            {
                return;
            }

            string IsChecksResponse = string.Empty;
            bool IsChecks = CheckNodeConnections(uniqueCanvas, out IsChecksResponse);
            messages.Add(string.Format("<color={0}>{1}</color>", (IsChecks ? "green" : "red"), IsChecksResponse));
        }
    }


    /// <summary>
    /// Registers the quest system with a UnityDI container: one shared QuestModelKeeper asset plus
    /// the action and condition controller types listed below.
    /// </summary>
    public static class QuestSystemRegistrator
    {
        public static void Registrate(UnityDI.Container container)
        {
            // Loads the keeper from the exact path QuestSystem/QuestModelKeeper, whereas the
            // checker takes the first keeper anywhere under QuestSystem. If the asset is missing,
            // Resources.Load returns null and that null is what gets passed to RegisterInstance.
            container.RegisterInstance(Resources.Load<QuestModelKeeper>("QuestSystem/QuestModelKeeper"));

            // Registers each quest action type by its type; the controller registrations follow in
            // the same way.
            container.RegisterType<SimpleAction>();
            container.RegisterType<AdderAction>();
            container.RegisterType<AdvancedAdderAction>();
            container.RegisterType<SimpleComparatorAction>();
            container.RegisterType<FinishAction>();
            container.RegisterType<StartAction>();
            container.RegisterType<GoToPointAction>();
            container.RegisterType<ComparatorAction>();
            container.RegisterType<DelayAction>();
            container.RegisterType<DialogShowAction>();
            container.RegisterType<SetLastDialogDefaultPositionAction>();
            container.RegisterType<SaveStateAction>();
            container.RegisterType<SpawnEntityAction>();
            container.RegisterType<WindowActQuestAction>();
            container.RegisterType<SetEntityStateAction>();
            container.RegisterType<ActivateQuestAction>();
            container.RegisterType<StartEntityStateExecutionAction>();
            container.RegisterType<KillEntityAction>();
            container.RegisterType<DebugAction>();
            container.RegisterType<SendStatisticsAction>();
            container.RegisterType<ChangePlaylistQuestAction>();
            container.RegisterType<ContainerController>();
            container.RegisterType<GoToPointConditionController>();
            container.RegisterType<CollectItemConditionController>();
            container.RegisterType<EntityInteractedConditionController>();
            container.RegisterType<EntityEnterTriggerCountConditionController>();
            container.RegisterType<EntityChangeStateConditionController>();
            container.RegisterType<TriggerStayConditionController>();
            container.RegisterType<WaitForSceneConditionController>();
            container.RegisterType<SimpleConditionController>();
            container.RegisterType<KillEntityConditionController>();
            container.RegisterType<QuestChangeStageConditionController>();
            container.RegisterType<EntityFinishStateConditionController>();
            container.RegisterType<WindowActionConditionController>();
        }
    }
}
