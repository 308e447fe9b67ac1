/*
 * Base ScriptableObject for quest conditions; subclasses override the two type getters, and Clone
 * gives each copy a new ConditionGuid.
 */
using System;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class Condition : ScriptableObject
	{
		public string Comment;
		public string ConditionGuid;

		public void InitCondition()
		{
			ConditionGuid = Guid.NewGuid().ToString();
		}

		public virtual Type GetViewType() { return null; }
		public virtual Type GetConditionController() { return null; }

		public virtual Condition Clone()
		{
			var clone = Instantiate(this);
			// Without this the Instantiate copy would keep the original's ConditionGuid.
			clone.InitCondition();
			return clone;
		}
	}
}
