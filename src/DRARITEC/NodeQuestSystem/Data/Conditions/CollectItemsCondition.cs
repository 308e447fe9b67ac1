/*
 * Condition holding an item EntityIDs, a Count, a Guid string, an object name and a UseGuid flag,
 * paired with CollectItemsConditionView and CollectItemConditionController.
 */
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Nodes.Conditions;
using DRARITEC.NodeQuestSystem.QuestActions.Comparators.Conditions;
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class CollectItemsCondition : Condition, IStorableCondition
	{
		public EntityIDs ItemId;
		public int Count;

		public bool UseGuid;
		public string Guid;
		public string GameObjectName;
		/// <summary>
		/// Starts true; IsStorable reads and writes this field to expose it through
		/// IStorableCondition.
		/// </summary>
		public bool IsStored = true;
		
		public override Type GetViewType()
		{
			return typeof(CollectItemsConditionView);
		}

		public override Type GetConditionController()
		{
			return typeof(CollectItemConditionController);
		}

		public bool IsStorable
		{
			get => IsStored;
			set => IsStored = value;
		}
	}
}
