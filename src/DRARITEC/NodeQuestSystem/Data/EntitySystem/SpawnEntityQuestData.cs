/*
 * Quest data naming an entity to spawn, a spawner by id or by guid and object name, a count and
 * flags; it relies on the base memberwise Clone.
 */
using System;
using DRARITEC.EntitySystem;

namespace DRARITEC.NodeQuestSystem.Data.EntitySystem
{
	[Serializable]
	public class SpawnEntityQuestData : QuestData
	{
		public EntityIDs EntityToSpawn;
		public EntityIDs SpawnerId;
		public string SpawnerGuid;
		public string SpawnerGameObjectName;
		public bool UseGuid;
		public int Count;
		public bool DestroyPrevEntities;
		public bool IsCaching = true;
	}
}
