using System;

namespace UnityDI.Providers
{
    internal class ProviderWrapper : IProviderWrapper
    {
        private readonly Func<Container, object> _getObject;

        public ProviderWrapper(Func<Container, object> getObject)
        {
            _getObject = getObject;
        }

        public object GetObject(Container container)
        {
            return _getObject(container);
        }
    }
}
