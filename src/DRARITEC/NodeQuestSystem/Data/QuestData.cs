/*
 * Base data with a comment; several subclasses extend its memberwise Clone to copy their lists.
 */
using System;

namespace DRARITEC.NodeQuestSystem.Data
{
    [Serializable]
    public class QuestData
    {
        public string Comment;

        public virtual QuestData Clone()
        {
            return (QuestData)MemberwiseClone();
        }
    }
}
