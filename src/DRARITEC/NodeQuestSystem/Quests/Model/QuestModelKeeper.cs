/*
 * Unity asset, made from the editor's Create menu, that holds a list of quest models.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.Quests.Model
{
    [CreateAssetMenu(fileName = "QuestModelKeeper", menuName = "QuestSystem/New QuestModelKeeper")]
    public class QuestModelKeeper : ScriptableObject
    {
        /// <summary>
        /// Public, so Unity serializes it with the asset.
        /// </summary>
        public List<QuestModel> QuestModels;
    }
}
