/*
 * Entity reference paired with an EntitiesStates value and InSave and IsImmediate flags; Clone is
 * memberwise, which suffices since all fields are value types or strings.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.States;

namespace DRARITEC.NodeQuestSystem.Extensions
{
	[Serializable]
	public class EntityIdStatePair
	{
		public EntityIDs EntityId;
		public EntitiesStates EntitiesState;

		public bool UseGuid;
		public bool InSave;
		public string Guid;
		public string GameObjectName;
		public bool IsImmediate;

		public EntityIdStatePair Clone()
		{
			return (EntityIdStatePair)MemberwiseClone();
		}
	}
}
