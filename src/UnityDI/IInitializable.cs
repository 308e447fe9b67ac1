/*
 * Declares one parameterless Initialize method that returns nothing.
 */
namespace UnityDI
{
    public interface IInitializable
    {
        void Initialize();
    }
}
