/*
 * Keeps one shared object per type. Register stores either a ready instance or a factory; Resolve
 * returns the stored instance, else runs the factory, else builds a concrete class through its
 * constructor with the most parameters, resolving each parameter the same way. Whatever Resolve
 * produces is cached as the type's instance, so every later Resolve of that type returns the same
 * object. One lock guards both dictionaries, and Resolve re-enters it while resolving parameters,
 * which a Monitor lock allows on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Engine;

namespace Zendelix.Services
{
    // The engine's service locator: instances and factories by type; a class nobody registered is built once
    // from its widest public constructor.
    public class Container
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Func<Container, object>> _factories = new Dictionary<Type, Func<Container, object>>();
        private readonly object _lock = new object();

        public static Container Instance { get; } = new Container();

        public void Init(bool isDebug, TrackPreviewMode previewMode)
        {
            Register(new Settings { IsDebug = isDebug, PreviewMode = previewMode });
            Register<INetworkService>(new NetworkService());
        }

        public void Register<T>(T instance)
        {
            lock (_lock)
            {
                _factories.Remove(typeof(T));
                _instances[typeof(T)] = instance;
            }
        }

        public void Register<T>(Func<Container, T> factory)
        {
            lock (_lock)
            {
                // Removing the instance matters because Resolve looks at instances first, so an
                // older or cached object would hide the new factory.
                _instances.Remove(typeof(T));
                _factories[typeof(T)] = c => factory(c);
            }
        }

        /// <summary>
        /// Counts only registered types: a concrete class that Resolve could build on demand
        /// reports false until it has been resolved once.
        /// </summary>
        public bool HasService<T>()
        {
            lock (_lock)
            {
                return _instances.ContainsKey(typeof(T)) || _factories.ContainsKey(typeof(T));
            }
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        private object Resolve(Type type)
        {
            lock (_lock)
            {
                if (_instances.TryGetValue(type, out var instance))
                {
                    return instance;
                }
                if (_factories.TryGetValue(type, out var factory))
                {
                    instance = factory(this);
                }
                else
                {
                    if (type.IsInterface || type.IsAbstract)
                    {
                        throw new InvalidOperationException($"No service registered for {type.FullName}.");
                    }
                    var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
                    instance = ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
                }
                _instances[type] = instance;
                return instance;
            }
        }
    }
}
