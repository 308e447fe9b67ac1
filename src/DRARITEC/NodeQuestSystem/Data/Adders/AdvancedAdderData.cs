/*
 * Serializable QuestData subtype that adds no fields of its own.
 */
using System;

namespace DRARITEC.NodeQuestSystem.Data.Adders
{
    [Serializable]
    public class AdvancedAdderData : QuestData
    {
    }
}
