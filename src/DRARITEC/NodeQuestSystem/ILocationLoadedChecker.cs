
/*
 * Reports whether the location is loaded.
 */
namespace DRARITEC.NodeQuestSystem
{
    public interface ILocationLoadedChecker
    {
        bool IsLocationLoaded();
    }
}
