/*
 * Entity reference with an Amount and an IsAll flag; Clone is memberwise, which suffices since all
 * fields are value types or strings.
 */
using System;
using DRARITEC.EntitySystem;

namespace DRARITEC.NodeQuestSystem.Extensions
{
	[Serializable]
	public class KillEntityPair
	{
		public EntityIDs EntityId;

		public bool UseGuid;
		public string Guid;
		public string GameObjectName;

		public int Amount;
		public bool IsAll;

		public KillEntityPair Clone()
		{
			return (KillEntityPair)MemberwiseClone();
		}
	}
}
