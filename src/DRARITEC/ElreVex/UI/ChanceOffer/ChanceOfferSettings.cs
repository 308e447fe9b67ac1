/*
 * Designer asset holding the quest and stage that unlock the chance offer, and how many hours (12
 * by default) it stays available after the first show.
 */
using DRARITEC.NodeQuestSystem;
using DRARITEC.NodeQuestSystem.Quests;
using UnityEngine;

namespace DRARITEC.ElreVex.UI.ChanceOffer {
    [CreateAssetMenu(fileName="ChanceOfferSettings",menuName="New ChanceOfferSettings")]
    public class ChanceOfferSettings : ScriptableObject {
        [Header("Какой квест в каком стейдже должен быть, что бы оффер был показан")]
        public QuestIDs QuestId;
        public QuestStages QuestStage;
        
        [Header("Сколько времени показывать после первого показа (в часах)")] 
        public int HowLongToShow = 12;
    }
}
