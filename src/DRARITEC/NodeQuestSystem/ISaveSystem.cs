/*
 * Declares save and load calls that each accept an optional completion callback, null by default,
 * plus a read-only IsCurrentlySaving flag.
 */
using System;

namespace DRARITEC.NodeQuestSystem
{
    public interface ISaveSystem
    {
        bool IsCurrentlySaving { get; }

        void Save(Action onComplete = null);
        void Load(Action onComplete = null);
    }
}
