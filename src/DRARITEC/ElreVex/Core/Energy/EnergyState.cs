/*
 * Energy states for spending, restoring and pause. The first member has value zero, so an unset
 * field holds it.
 */
namespace DRARITEC.ElreVex.Core.Energy
{
    public enum EnergyState
    {
        Undefiend,
        Spending,
        Restoring, 
        Pause,
    }
}
