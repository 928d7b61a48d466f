// Stand-in for Xamarin.Forms: Command, gesture recognizers, MessagingCenter, DependencyService and Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class Command : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public Command(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public Command(Action execute, Func<bool> canExecute = null)
            : this(o => execute(), canExecute == null ? (Func<object, bool>)null : o => canExecute())
        {
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }
        }

        /// <summary>
        /// Never raised in this stub, which lacks the ChangeCanExecute method that Xamarin.Forms
        /// uses to raise it.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }

    public sealed class Command<T> : Command
    {
        /// <summary>
        /// Xamarin.Forms throws ArgumentNullException for a null execute. It also skips a parameter
        /// that is not of type T and reports false for it from CanExecute. This stub does neither,
        /// so a wrong parameter type throws from the cast, and a null execute fails only when run.
        /// </summary>
        public Command(Action<T> execute, Func<T, bool> canExecute = null)
            : base(o => execute((T)o), canExecute == null ? (Func<object, bool>)null : o => canExecute((T)o))
        {
        }
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }

    public interface IGestureRecognizer
    {
    }

    public class GestureRecognizer : Element, IGestureRecognizer
    {
    }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer), null);

        public event EventHandler Tapped;

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

        // The user's tap on the view holding this recognizer.
        public void SendTapped(View sender)
        {
            ICommand cmd = Command;
            if (cmd != null && cmd.CanExecute(CommandParameter))
            {
                cmd.Execute(CommandParameter);
            }
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }

    public interface IMessagingCenter
    {
    }

    public class MessagingCenter : IMessagingCenter
    {
        private sealed class Subscription
        {
            public object Subscriber;
            public Delegate Callback;
            public object Source;
        }

        /// <summary>
        /// Xamarin.Forms holds subscribers through weak references. This stub keeps strong ones, so
        /// a subscriber stays alive until it unsubscribes.
        /// </summary>
        private static readonly Dictionary<Tuple<string, Type, Type>, List<Subscription>> _subscriptions =
            new Dictionary<Tuple<string, Type, Type>, List<Subscription>>();

        public static IMessagingCenter Instance { get; } = new MessagingCenter();

        /// <summary>
        /// Xamarin.Forms rejects a null sender with ArgumentNullException. Here a null sender is
        /// delivered only to subscriptions without a source.
        /// </summary>
        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            Deliver(Tuple.Create(message, typeof(TSender), typeof(TArgs)), sender, s => ((Action<TSender, TArgs>)s.Callback)(sender, args));
        }

        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            Deliver(Tuple.Create(message, typeof(TSender), (Type)null), sender, s => ((Action<TSender>)s.Callback)(sender));
        }

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        {
            Add(Tuple.Create(message, typeof(TSender), typeof(TArgs)), subscriber, callback, source);
        }

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            Add(Tuple.Create(message, typeof(TSender), (Type)null), subscriber, callback, source);
        }

        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
        {
            Remove(Tuple.Create(message, typeof(TSender), typeof(TArgs)), subscriber);
        }

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            Remove(Tuple.Create(message, typeof(TSender), (Type)null), subscriber);
        }

        private static void Add(Tuple<string, Type, Type> key, object subscriber, Delegate callback, object source)
        {
            if (subscriber == null || callback == null)
            {
                throw new ArgumentNullException(subscriber == null ? nameof(subscriber) : nameof(callback));
            }
            lock (_subscriptions)
            {
                List<Subscription> list;
                if (!_subscriptions.TryGetValue(key, out list))
                {
                    _subscriptions[key] = list = new List<Subscription>();
                }
                list.Add(new Subscription { Subscriber = subscriber, Callback = callback, Source = source });
            }
        }

        private static void Remove(Tuple<string, Type, Type> key, object subscriber)
        {
            lock (_subscriptions)
            {
                List<Subscription> list;
                if (_subscriptions.TryGetValue(key, out list))
                {
                    list.RemoveAll(s => s.Subscriber == subscriber);
                }
            }
        }

        private static void Deliver(Tuple<string, Type, Type> key, object sender, Action<Subscription> invoke)
        {
            List<Subscription> copy;
            lock (_subscriptions)
            {
                List<Subscription> list;
                if (!_subscriptions.TryGetValue(key, out list))
                {
                    return;
                }
                copy = list.ToList();
            }
            foreach (Subscription s in copy)
            {
                bool stillSubscribed;
                lock (_subscriptions)
                {
                    stillSubscribed = _subscriptions[key].Contains(s);
                }
                if (stillSubscribed && (s.Source == null || s.Source == sender))
                {
                    invoke(s);
                }
            }
        }
    }

    public enum DependencyFetchTarget
    {
        GlobalInstance,
        NewInstance
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType)
        {
            Implementor = implementorType;
        }

        public Type Implementor { get; }
    }

    public static class DependencyService
    {
        private static readonly List<Type> _types = new List<Type>();
        private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private static bool _scanned;

        public static void Register<T>() where T : class
        {
            Register(typeof(T));
        }

        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            Register(typeof(TImpl));
        }

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (_types)
            {
                object instance;
                if (fetchTarget == DependencyFetchTarget.GlobalInstance && _instances.TryGetValue(typeof(T), out instance))
                {
                    return (T)instance;
                }
                Type impl = Find(typeof(T));
                if (impl == null && !_scanned)
                {
                    Scan();
                    impl = Find(typeof(T));
                }
                if (impl == null)
                {
                    return null;
                }
                var created = (T)Activator.CreateInstance(impl, true);
                if (fetchTarget == DependencyFetchTarget.GlobalInstance)
                {
                    _instances[typeof(T)] = created;
                }
                return created;
            }
        }

        private static void Register(Type type)
        {
            lock (_types)
            {
                if (!_types.Contains(type))
                {
                    _types.Add(type);
                }
            }
        }

        private static Type Find(Type service)
        {
            return _types.FirstOrDefault(t => service.IsAssignableFrom(t));
        }

        // [assembly: Dependency(typeof(X))] in the loaded assemblies.
        private static void Scan()
        {
            _scanned = true;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (DependencyAttribute d in a.GetCustomAttributes<DependencyAttribute>())
                {
                    if (!_types.Contains(d.Implementor))
                    {
                        _types.Add(d.Implementor);
                    }
                }
            }
        }
    }

    public static class Device
    {
        public const string Android = "Android";
        public const string iOS = "iOS";

        private static readonly List<Uri> _openedUris = new List<Uri>();

        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;

        // Every Uri the app asked to open, in order.
        public static IReadOnlyList<Uri> OpenedUris
        {
            get { lock (_openedUris) { return _openedUris.ToList(); } }
        }

        /// <summary>
        /// Runs the action at once on the calling thread and returns after it. Xamarin.Forms queues
        /// it to the UI thread and returns without waiting.
        /// </summary>
        public static void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        /// <summary>
        /// Only records the Uri for OpenedUris. Xamarin.Forms hands it to the platform to open.
        /// </summary>
        public static void OpenUri(Uri uri)
        {
            lock (_openedUris)
            {
                _openedUris.Add(uri);
            }
        }

        // A real timer: the callback runs each interval until it answers false.
        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            // The callback runs on a thread-pool thread here, not on the UI thread as in
            // Xamarin.Forms.
            Task.Run(async () =>
            {
                do
                {
                    await Task.Delay(interval).ConfigureAwait(false);
                }
                while (callback());
            });
        }
    }
}
