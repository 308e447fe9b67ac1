/*
 * Returns a T for the given Container; the class constraint restricts T to reference types.
 */
namespace UnityDI.Providers
{
    public interface IObjectProvider<T> where T : class
    {
        T GetObject(Container container);
    }
}
