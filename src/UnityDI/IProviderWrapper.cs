/*
 * An internal, untyped counterpart of IObjectProvider: GetObject receives the Container and
 * returns object rather than T.
 */
namespace UnityDI
{
    internal interface IProviderWrapper
    {
        object GetObject(Container container);
    }
}
