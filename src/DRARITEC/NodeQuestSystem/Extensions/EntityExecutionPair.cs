/*
 * Entity reference with an Amount and a WaitForEnd flag; Clone is memberwise, which suffices since
 * all fields are value types or strings.
 */
using System;
using DRARITEC.EntitySystem;

namespace DRARITEC.NodeQuestSystem.Extensions
{
	[Serializable]
	public class EntityExecutionPair
	{
		public EntityIDs EntityId;
		public int	Amount;

		public bool	UseGuid;
		public string Guid;
		public string GameObjectName;

		public bool	WaitForEnd;

		public EntityExecutionPair Clone()
		{
			return (EntityExecutionPair)MemberwiseClone();
		}
	}
}
