/*
 * Sets up the collection of a count of one kind of item for a quest on a scene, optionally tied to
 * a guid. It raises one event for each item collected and one when all items are collected.
 */
using System;
using DRARITEC.EntitySystem;
using DRARITEC.NodeQuestSystem.Quests;
using DRARITEC.ScenesSystem;
using UnityDI;

namespace DRARITEC.NodeQuestSystem
{
    public interface ICollectItemsWrapper : IDependent
    {
        void InitCollect(QuestIDs questId, SceneId sceneId, EntityIDs itemsToCollect, int count, string guid, bool useGuid);

        event Action AllItemsCollected;
        event Action ItemCollected;
    }
}
