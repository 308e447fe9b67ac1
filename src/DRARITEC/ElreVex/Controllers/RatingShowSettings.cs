/*
 * Holds the quest and quest stage that must be current for the rating prompt to be shown, as a
 * project asset loaded from Resources.
 */
using DRARITEC.NodeQuestSystem.Quests;
using UnityEngine;

namespace DRARITEC.ElreVex.Controllers
{
    [CreateAssetMenu(fileName = "RatingShowSettings", menuName = "New RatingShowSettings")]
    public class RatingShowSettings : ScriptableObject
    {
        [Header("Какой квест в каком стейдже должен быть, что бы RTG был показан")]
        public QuestIDs QuestId;
        public QuestStages QuestStage;
    }
}
