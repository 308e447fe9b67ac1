/*
 * Node editor canvas for a single quest. It derives the quest's start, finish and intermediate
 * stages by matching QuestStages enum names against the quest id, then looks up the start and
 * finish stage models in the first QuestModelKeeper under Resources. Setting QuestId and enabling
 * the canvas both recompute the stages. Loading any canvas reloads the keeper, and saving copies
 * the quest id onto every quest node. Localization keys are cached with any key containing "SND_"
 * left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.NodeQuestSystem.Quests.Model;
using NodeEditorFramework;
using UnityEngine;
using UnityUi.Localization;

namespace DRARITEC.NodeQuestSystem.Canvas
{
	[NodeCanvasType("NodeQuestSystem")]
	public class QuestSystemCanvasType : NodeCanvas
	{
		[SerializeField]
		private QuestIDs _questId;

		public QuestStages CurrentQuestStage;

		[NonSerialized]
		public QuestModelKeeper QuestModelKeeper;

		private string[] _localizationKeys;

		public QuestStages StartQuestStage { get; private set; }

		public QuestStages FinishQuestStage { get; private set; }

		public List<QuestStages> SaveStages { get; private set; }

		public QuestStageModel StartQuestStageModel { get; private set; }

		public QuestStageModel FinishQuestStageModel { get; private set; }

		public QuestIDs QuestId
		{
			get
			{
				return _questId;
			}
			set
			{
				_questId = value;
				// Every assignment recomputes the stage fields, even when the value is unchanged.
				OnQuestIdChange();
			}
		}

		public override string canvasName => "Quest System Canvas";

		public void RefreshLocKeys()
		{
			// Reloads the localization file from the Resources asset, clears the set flag, then
			// rebuilds the key cache from the dictionary.
			Localization.UpdateLocalizationFile(Resources.Load<TextAsset>("Localization").bytes);
			Localization.localizationHasBeenSet = false;
			_localizationKeys = (from x in Localization.dictionary.Keys
								 where !x.Contains("SND_")
								 select x).ToArray();
		}

		public string[] LocalizationKeys
		{
			get
			{
				// An empty array counts as missing, so the cache is rebuilt on each access while
				// the dictionary holds no keys outside "SND_".
				if (_localizationKeys == null || _localizationKeys.Length == 0)
				{
					_localizationKeys = (from x in Localization.dictionary.Keys
										 where !x.Contains("SND_")
										 select x).ToArray();
				}
				return _localizationKeys;
			}
		}

		protected virtual void OnQuestIdChange()
		{
			RefreshQuestStages();
		}

		protected override void OnCreate()
		{
			Traversal = new QuestCanvasCalculator(this);
			GetQuestModel();
		}

		public void OnEnable()
		{
			try
			{
				// Unsubscribing first keeps repeated OnEnable calls from registering the same
				// handlers twice.
				NodeEditorCallbacks.OnSaveCanvas -= OnSaveCanvas;
				NodeEditorCallbacks.OnLoadCanvas -= OnLoadCanvas;
			}
			catch (Exception exception)
			{
				Debug.LogError(exception);
				throw;
			}
			NodeEditorCallbacks.OnSaveCanvas += OnSaveCanvas;
			NodeEditorCallbacks.OnLoadCanvas += OnLoadCanvas;
			RefreshQuestStages();
		}

		private void OnSaveCanvas(NodeCanvas nodeCanvas)
		{
			// These handlers hang off the editor-wide NodeEditorCallbacks events, so the canvas
			// passed in may not be this one. Canvases that are not quest canvases, and nodes that
			// are not quest nodes, are skipped.
			QuestSystemCanvasType questSystemCanvasType = nodeCanvas as QuestSystemCanvasType;
			foreach (Node node in nodeCanvas.nodes)
			{
				Nodes.BaseQuestNode baseQuestNode = node as Nodes.BaseQuestNode;
				if (baseQuestNode == null || questSystemCanvasType == null)
				{
					continue;
				}
				baseQuestNode.QuestId = questSystemCanvasType.QuestId;
			}
		}

		private void OnLoadCanvas(NodeCanvas nodeCanvas)
		{
			GetQuestModel();
		}

		protected override void ValidateSelf()
		{
			if (Traversal == null)
			{
				Traversal = new QuestCanvasCalculator(this);
			}
		}

		public void GetQuestModel()
		{
			QuestModelKeeper[] array = Resources.LoadAll<QuestModelKeeper>("QuestSystem");
			QuestModelKeeper = null;
			// Only the first keeper found is used. With none, QuestModelKeeper is null and
			// RefreshQuestStages resolves no stage models.
			QuestModelKeeper = array.Length > 0 ? array[0] : null;
		}

		private void RefreshQuestStages()
		{
			// For QuestIDs.None every stage field is cleared, and SaveStages becomes null rather
			// than an empty list.
			if (QuestId == QuestIDs.None)
			{
				StartQuestStage = QuestStages.None;
				FinishQuestStage = QuestStages.None;
				StartQuestStageModel = null;
				FinishQuestStageModel = null;
				SaveStages = null;
				return;
			}
			// Matching is by substring of enum names. The first QuestStages member whose name
			// contains both the quest id's name and "Start" becomes the start stage. If none
			// matches, FirstOrDefault yields the enum's default value.
			StartQuestStage = Enum.GetValues(typeof(QuestStages)).Cast<QuestStages>().FirstOrDefault((QuestStages x) => x.ToString().Contains(QuestId.ToString()) && x.ToString().Contains("Start"));
			FinishQuestStage = Enum.GetValues(typeof(QuestStages)).Cast<QuestStages>().FirstOrDefault((QuestStages x) => x.ToString().Contains(QuestId.ToString()) && x.ToString().Contains("Finish"));
			// Each remaining stage whose name contains the quest id's name but neither "Start" nor
			// "Finish" is a save stage, in the order Enum.GetValues returns.
			SaveStages = Enum.GetValues(typeof(QuestStages)).Cast<QuestStages>().Where(delegate (QuestStages x)
			{
				string text = x.ToString();
				return text.Contains(QuestId.ToString()) && !text.Contains("Start") && !text.Contains("Finish");
			}).ToList();
			// This return, and a quest with no matching model, leave the stage model properties
			// with whatever values they had before.
			if (QuestModelKeeper == null || QuestModelKeeper.QuestModels == null)
			{
				return;
			}
			QuestModel questModel = QuestModelKeeper.QuestModels.FirstOrDefault((QuestModel x) => x.QuestId == QuestId);
			if (questModel != null)
			{
				StartQuestStageModel = questModel.QuestStages.FirstOrDefault((QuestStageModel x) => x.QuestStage == StartQuestStage);
				FinishQuestStageModel = questModel.QuestStages.FirstOrDefault((QuestStageModel x) => x.QuestStage == FinishQuestStage);
			}
		}
	}
}
