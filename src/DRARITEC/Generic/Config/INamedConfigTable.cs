/*
 * A config table that also has a name, which the config's named lookup requires.
 */
namespace DRARITEC.Generic.Config
{
    public interface INamedConfigTable : IConfigTable
    {
        string Name { get; }
    }
}
