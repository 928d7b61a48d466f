// Stand-in for GalaSoft.MvvmLight.Ioc.SimpleIoc: a small container with factories, keyed instances and constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.ServiceLocation;

namespace GalaSoft.MvvmLight.Ioc
{
    public class SimpleIoc : IServiceLocator
    {
        private static readonly SimpleIoc _default = new SimpleIoc();

        private readonly object _lock = new object();
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        private readonly Dictionary<Type, Dictionary<string, object>> _instances = new Dictionary<Type, Dictionary<string, object>>();

        public static SimpleIoc Default
        {
            get { return _default; }
        }

        public void Register<TClass>() where TClass : class
        {
            Register<TClass, TClass>();
        }

        public void Register<TInterface, TClass>() where TInterface : class where TClass : class, TInterface
        {
            SetFactory(typeof(TInterface), () => Create(typeof(TClass)));
        }

        public void Register<TClass>(Func<TClass> factory) where TClass : class
        {
            if (factory == null)
            {
                throw new ArgumentNullException(nameof(factory));
            }
            SetFactory(typeof(TClass), () => factory());
        }

        public bool IsRegistered<T>()
        {
            lock (_lock)
            {
                return _factories.ContainsKey(typeof(T));
            }
        }

        public void Reset()
        {
            lock (_lock)
            {
                _factories.Clear();
                _instances.Clear();
            }
        }

        public TService GetInstance<TService>()
        {
            return (TService)GetInstance(typeof(TService), null);
        }

        public TService GetInstance<TService>(string key)
        {
            return (TService)GetInstance(typeof(TService), key);
        }

        public object GetInstance(Type serviceType)
        {
            return GetInstance(serviceType, null);
        }

        public object GetService(Type serviceType)
        {
            return GetInstance(serviceType, null);
        }

        // One instance per type and key; a new key makes a new instance.
        public object GetInstance(Type serviceType, string key)
        {
            Func<object> factory;
            string instanceKey = key ?? string.Empty;
            lock (_lock)
            {
                if (!_factories.TryGetValue(serviceType, out factory))
                {
                    throw new ActivationException("Type not found in cache: " + serviceType.FullName);
                }
                Dictionary<string, object> instances;
                object instance;
                if (_instances.TryGetValue(serviceType, out instances) && instances.TryGetValue(instanceKey, out instance))
                {
                    return instance;
                }
            }

            object created = factory();
            lock (_lock)
            {
                Dictionary<string, object> instances;
                if (!_instances.TryGetValue(serviceType, out instances))
                {
                    instances = new Dictionary<string, object>();
                    _instances[serviceType] = instances;
                }
                object existing;
                if (instances.TryGetValue(instanceKey, out existing))
                {
                    return existing;
                }
                instances[instanceKey] = created;
                return created;
            }
        }

        private void SetFactory(Type serviceType, Func<object> factory)
        {
            lock (_lock)
            {
                // Registering a type again replaces its factory and drops its cached instances.
                // MvvmLight's SimpleIoc instead throws when a class is already registered for that
                // type.
                _factories[serviceType] = factory;
                _instances.Remove(serviceType);
            }
        }

        // Uses the public constructor with the most parameters and resolves each parameter from the container.
        private object Create(Type type)
        {
            // When there are several public constructors, this picks the one with the most
            // parameters. MvvmLight's SimpleIoc instead expects a PreferredConstructor attribute
            // to choose among them, and throws without one.
            ConstructorInfo ctor = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (ctor == null)
            {
                throw new ActivationException("No public constructor found for " + type.FullName);
            }
            object[] args = ctor.GetParameters().Select(p => GetInstance(p.ParameterType, null)).ToArray();
            return ctor.Invoke(args);
        }
    }
}
