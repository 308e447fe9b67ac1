/*
 * Lists three levels, Log, Warning and Error, with Log as value 0 and so the default.
 */
namespace DRARITEC.NodeQuestSystem.Extensions
{
    public enum DebugType
    {
        Log,
        Warning,
        Error,
    }
}
