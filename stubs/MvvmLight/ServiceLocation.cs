// Stand-in for Microsoft.Practices.ServiceLocation (CommonServiceLocator 1.x): the locator interface and its static holder.
using System;

namespace Microsoft.Practices.ServiceLocation
{
    /// <summary>
    /// Unlike CommonServiceLocator's IServiceLocator, this stub declares no GetAllInstances
    /// methods.
    /// </summary>
    public interface IServiceLocator : IServiceProvider
    {
        object GetInstance(Type serviceType);
        object GetInstance(Type serviceType, string key);
        TService GetInstance<TService>();
        TService GetInstance<TService>(string key);
    }

    public delegate IServiceLocator ServiceLocatorProvider();

    public static class ServiceLocator
    {
        private static ServiceLocatorProvider _provider;

        public static IServiceLocator Current
        {
            get
            {
                if (_provider == null)
                {
                    throw new InvalidOperationException("ServiceLocationProvider must be set.");
                }
                return _provider();
            }
        }

        public static void SetLocatorProvider(ServiceLocatorProvider newProvider)
        {
            _provider = newProvider;
        }
    }

    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message)
        {
        }

        public ActivationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
