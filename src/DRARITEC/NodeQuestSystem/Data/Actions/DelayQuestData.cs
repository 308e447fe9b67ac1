/*
 * Serializable quest data holding a single float Delay value.
 */
using System;

namespace DRARITEC.NodeQuestSystem.Data.Actions
{
    [Serializable]
    public class DelayQuestData : QuestData
    {
        public float Delay;
    }
}
