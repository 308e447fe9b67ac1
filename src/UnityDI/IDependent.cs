/*
 * Declares a single parameterless OnInjected callback that returns nothing.
 */
namespace UnityDI
{
    public interface IDependent
    {
        void OnInjected();
    }
}
