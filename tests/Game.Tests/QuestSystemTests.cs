using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.EntitySystem.Controllers;
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Canvas;
using DRARITEC.NodeQuestSystem.Data.Conditions;
using DRARITEC.NodeQuestSystem.Nodes;
using DRARITEC.NodeQuestSystem.Nodes.Actions;
using DRARITEC.NodeQuestSystem.Nodes.Adders;
using DRARITEC.NodeQuestSystem.Nodes.Comparators;
using DRARITEC.NodeQuestSystem.QuestActions.States;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using NodeEditorFramework;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class QuestSystemTests
    {
        private QuestSystem _qs;
        private readonly List<QuestStages> _stages = new List<QuestStages>();

        private QuestSystemCanvasType Setup()
        {
            PlayerLoop.Reset();
            var builder = new SceneObjectBuilder();
            QuestSystemRegistrator.Registrate(builder);
            var keeper = ScriptableObject.CreateInstance<QuestModelKeeper>();
            keeper.QuestModels = new List<QuestModel> { new QuestModel("Test", "QUEST5") { QuestId = QuestIDs.QUEST5 } };
            builder.RegisterInstance(keeper);
            builder.RegisterInstance<Container>(builder);
            builder.RegisterInstance<ISaveSystem>(new FakeSave());
            builder.RegisterInstance<IStateWrapper>(new FakeWrapper());
            builder.RegisterInstance<ILocationLoadedChecker>(new FakeLoaded());
            builder.RegisterInstance<ILocationController>(null);
            _qs = new GameObject("QuestSystem").AddComponent<QuestSystem>();
            builder.RegisterInstance<IQuestSystem>(_qs);
            _qs.QuestStageChanged += (q, s) => _stages.Add(s);

            var canvas = NodeCanvas.CreateCanvas<QuestSystemCanvasType>();
            canvas.QuestId = QuestIDs.QUEST5;
            _qs.QuestsCanvases.Clear();
            _qs.QuestsCanvases.Add(canvas);
            return canvas;
        }

        private static T State<T>(QuestSystemCanvasType canvas, QuestStages stage) where T : QuestNode<DRARITEC.NodeQuestSystem.Data.QuestStateData>
        {
            var node = Node.Create<T>(canvas);
            node.QuestData.QuestId = canvas.QuestId;
            node.QuestData.QuestStage = stage;
            return node;
        }

        private static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                PlayerLoop.RunFrame();
            }
        }

        [Fact]
        public void StartActionFinish()
        {
            var canvas = Setup();
            var start = State<StartQuestNode>(canvas, canvas.StartQuestStage);
            var act = Node.Create<ActionNode>(canvas);
            var fin = State<FinishQuestNode>(canvas, canvas.FinishQuestStage);
            Assert.True(start.outputKnob.ApplyConnection(act.inputKnob));
            Assert.True(act.outputKnob.ApplyConnection(fin.inputKnob));
            _qs.InitQuests(new List<QuestData>(), null);
            Run(2);
            _qs.StartQuest(null, QuestIDs.QUEST5);
            Run(20);
            Assert.Equal(new[] { QuestStages.QUEST5_Start, QuestStages.QUEST5_Finish }, _stages.Distinct());
            Assert.Empty(_qs.Quests);
        }

        [Fact]
        public void ComparatorOrOfAnds()
        {
            var canvas = Setup();
            var start = State<StartQuestNode>(canvas, canvas.StartQuestStage);
            var cmp = Node.Create<ComparatorNode>(canvas);
            var s1 = State<SaveStateQuestNode>(canvas, QuestStages.QUEST5_Stage1);
            var s2 = State<SaveStateQuestNode>(canvas, QuestStages.QUEST5_Stage2);
            start.outputKnob.ApplyConnection(cmp.InputKnob);
            // container 0 unconnected (checks ComparatorAction continue), 1: A and B -> s1, 2: C -> s2
            var containers = new List<(QuestStages[] stages, SaveStateQuestNode next)>
            {
                (new[] { QuestStages.QUEST2_Stage1 }, null),
                (new[] { QuestStages.QUEST3_Stage1, QuestStages.QUEST4_Stage1 }, s1),
                (new[] { QuestStages.QUEST1_Stage1 }, s2),
            };
            for (int i = 0; i < containers.Count; i++)
            {
                var knob = (ValueConnectionKnob)cmp.CreateConnectionKnob(new ValueConnectionKnobAttribute("", Direction.Out, "QuestData", NodeSide.Right));
                var container = new ConditionContainer(i, knob);
                foreach (var st in containers[i].stages)
                {
                    var c = ScriptableObject.CreateInstance<QuestChangeStageCondition>();
                    c.QuestId = QuestIDs.QUEST9;
                    c.QuestStage = st;
                    container.AddCondition(c);
                }
                cmp.QuestData.ConditionContainers.Add(container);
                if (containers[i].next != null)
                {
                    knob.ApplyConnection(containers[i].next.inputKnob);
                }
            }
            _qs.InitQuests(new List<QuestData>(), null);
            // a second quest QUEST9 whose stage the conditions watch
            _qs.Quests.Add(new Quest { QuestData = new QuestData { QuestId = QuestIDs.QUEST9 }, QuestActions = new List<DRARITEC.NodeQuestSystem.QuestActions.BaseQuestAction>() });
            Run(2);
            _qs.StartQuest(null, QuestIDs.QUEST5);
            Run(10);
            _qs.SetQuestStage(QuestIDs.QUEST9, QuestStages.QUEST3_Stage1);
            Run(5);
            Assert.DoesNotContain(QuestStages.QUEST5_Stage1, _stages);
            _qs.SetQuestStage(QuestIDs.QUEST9, QuestStages.QUEST4_Stage1);
            Run(10);
            Assert.Contains(QuestStages.QUEST5_Stage1, _stages);
            Assert.DoesNotContain(QuestStages.QUEST5_Stage2, _stages);
        }

        [Fact]
        public void AComparatorMetOnEntryWaitsAgainWhenALoopBringsItBack()
        {
            var canvas = Setup();
            var start = State<StartQuestNode>(canvas, canvas.StartQuestStage);
            var adder = Node.Create<AdderNode>(canvas);
            var met = Node.Create<ComparatorNode>(canvas);
            var s1 = State<SaveStateQuestNode>(canvas, QuestStages.QUEST5_Stage1);
            var wait = Node.Create<ComparatorNode>(canvas);
            var s2 = State<SaveStateQuestNode>(canvas, QuestStages.QUEST5_Stage2);
            start.outputKnob.ApplyConnection(adder.inputKnob1);
            adder.outputKnob.ApplyConnection(met.InputKnob);
            WaitForQuest9(met, QuestStages.QUEST1_Stage1, s1.inputKnob);
            s1.outputKnob.ApplyConnection(wait.InputKnob);
            WaitForQuest9(wait, QuestStages.QUEST1_Stage2, s2.inputKnob);
            s2.outputKnob.ApplyConnection(adder.inputKnob2);
            _qs.InitQuests(new List<QuestData>(), null);
            _qs.Quests.Add(new Quest { QuestData = new QuestData { QuestId = QuestIDs.QUEST9, QuestStage = QuestStages.QUEST1_Stage1 }, QuestActions = new List<DRARITEC.NodeQuestSystem.QuestActions.BaseQuestAction>() });
            Run(2);
            _qs.StartQuest(null, QuestIDs.QUEST5);
            Run(10);
            Assert.Single(_stages, QuestStages.QUEST5_Stage1);

            // Back through the adder, the comparator is no longer met and waits for its stage again.
            _qs.SetQuestStage(QuestIDs.QUEST9, QuestStages.QUEST1_Stage2);
            Run(10);
            Assert.Contains(QuestStages.QUEST5_Stage2, _stages);
            Assert.Single(_stages, QuestStages.QUEST5_Stage1);
            _qs.SetQuestStage(QuestIDs.QUEST9, QuestStages.QUEST1_Stage1);
            Run(10);
            Assert.Equal(2, _stages.Count(s => s == QuestStages.QUEST5_Stage1));
        }

        private static void WaitForQuest9(ComparatorNode comparator, QuestStages stage, ValueConnectionKnob next)
        {
            var knob = (ValueConnectionKnob)comparator.CreateConnectionKnob(new ValueConnectionKnobAttribute("", Direction.Out, "QuestData", NodeSide.Right));
            var container = new ConditionContainer(0, knob);
            var condition = ScriptableObject.CreateInstance<QuestChangeStageCondition>();
            condition.QuestId = QuestIDs.QUEST9;
            condition.QuestStage = stage;
            container.AddCondition(condition);
            comparator.QuestData.ConditionContainers.Add(container);
            knob.ApplyConnection(next);
        }

        [Fact]
        public void ResumeAtSaveState()
        {
            var canvas = Setup();
            var start = State<StartQuestNode>(canvas, canvas.StartQuestStage);
            var a = Node.Create<ActionNode>(canvas);
            var save = State<SaveStateQuestNode>(canvas, QuestStages.QUEST5_Stage1);
            var fin = State<FinishQuestNode>(canvas, canvas.FinishQuestStage);
            start.outputKnob.ApplyConnection(a.inputKnob);
            a.outputKnob.ApplyConnection(save.inputKnob);
            save.outputKnob.ApplyConnection(fin.inputKnob);
            var saved = new List<QuestData> { new QuestData { QuestId = QuestIDs.QUEST5, QuestStage = QuestStages.QUEST5_Stage1, QuestState = QuestState.InProgress, IsRunnable = true } };
            _qs.InitQuests(saved, null);
            Run(2);
            _qs.StartPlayerQuests(null, saved);
            Run(20);
            Assert.Equal(new[] { QuestStages.QUEST5_Stage1, QuestStages.QUEST5_Finish }, _stages.Distinct());
        }

        private class FakeSave : ISaveSystem
        {
            public bool IsCurrentlySaving => false;

            public void Save(Action onComplete = null)
            {
                onComplete?.Invoke();
            }

            public void Load(Action onComplete = null)
            {
                onComplete?.Invoke();
            }
        }

        private class FakeWrapper : IStateWrapper
        {
            public void ReportStartQuestState(QuestIDs questId)
            {
            }

            public void ReportFinishQuestState(QuestIDs questId)
            {
            }

            public void ReportSaveQuestState(QuestIDs questId)
            {
            }

            public void OnInjected()
            {
            }
        }

        private class FakeLoaded : ILocationLoadedChecker
        {
            public bool IsLocationLoaded() => true;
        }
    }
}
