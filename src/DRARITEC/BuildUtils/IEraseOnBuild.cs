namespace DRARITEC.BuildUtils
{
    /// <summary>
    /// An asset that clears its editor-only fields (those marked EraseOnBuild) before a build.
    /// </summary>
    public interface IEraseOnBuild
    {
        void EraseOnBuild();
    }
}
