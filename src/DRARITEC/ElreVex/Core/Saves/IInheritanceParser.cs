namespace DRARITEC.ElreVex.Core.Saves
{
    /// <summary>
    /// Marks a parser whose type extends another parsed type; the contexts write a ClassId for it.
    /// </summary>
    public interface IInheritanceParser : IParser
    {
    }
}
