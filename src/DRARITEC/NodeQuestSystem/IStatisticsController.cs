/*
 * Declares one ReportEvent call that takes a list of key strings and a sendOnce flag.
 */
using System.Collections.Generic;

namespace DRARITEC.NodeQuestSystem
{
    public interface IStatisticsController
    {
        void ReportEvent(IList<string> keys, bool sendOnce);
    }
}
