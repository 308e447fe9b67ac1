/*
 * Exposes the quality level as an int property, as a name string, and through get and set methods.
 */
namespace DRARITEC.QualityManager
{
    public interface IQualityManager
    {
        int QualityLevel { get; }
        string NamedQualityLevel { get; }
        int     GetQualityLevel();
        void    SetQualityLevel(int lvl);
    }
}
