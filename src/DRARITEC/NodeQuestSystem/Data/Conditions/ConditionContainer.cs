/*
 * Groups an ordered list of conditions with a comment, a count and a guid. The knob and first/last
 * flags are NonSerialized editor state, so after deserialization they stay null or false until set
 * again.
 */
using NodeEditorFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Data.Conditions
{
	[Serializable]
	public class ConditionContainer
	{
		[NonSerialized, HideInInspector] public ConnectionPort OutputKnob;
		[NonSerialized, HideInInspector] public bool IsFirst;
		[NonSerialized, HideInInspector] public bool IsLast;

		public List<Condition> Conditions = new List<Condition>();
		public string Comment;
		public int ContainerCount;
		public string ContainerGuid;

		public ConditionContainer(int count, ConnectionPort port)
		{
			OutputKnob = port;
			ContainerCount = count;
			ContainerGuid = Guid.NewGuid().ToString();
		}

		public void AddCondition(Condition condition)
		{
			// Recreates the list if it has been set to null, so adding never hits a null list.
			if (Conditions == null) Conditions = new List<Condition>();
			Conditions.Add(condition);
		}

		public void RemoveCondition(Condition condition)
		{
			Conditions.Remove(condition);
		}

		public ConditionContainer Clone()
		{
			// MemberwiseClone copies the OutputKnob reference and the flags, so the clone shares
			// the original's port; the guid and the conditions are replaced below.
			var clone = (ConditionContainer)MemberwiseClone();
			clone.ContainerGuid = Guid.NewGuid().ToString();
			clone.Conditions = Conditions.Select(x => x.Clone()).ToList();

			return clone;
		}
	}
}
