/*
 * Plain data for a collect task: which quest, scene and entity to count, the target count, an
 * optional guid match, and the collected models, which start as an empty list.
 */
using System.Collections.Generic;
using DRARITEC.EntitySystem;
using DRARITEC.EntitySystem.Models;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;

namespace DRARITEC.ElreVex.Models
{
    public class CollectData
    {
        public QuestIDs QuestId;
        public SceneId SceneId;
        public EntityIDs EntityId;
        public int Count;
        public bool IsUsingGuid;
        public string Guid;
        public List<EntityFullModel> CollectedItems = new List<EntityFullModel>();
    }
}
