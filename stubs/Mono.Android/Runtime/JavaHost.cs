// Stand-in for the Java VM behind Mono.Android: a handle table (handles to managed peers, strings, arrays,
// classes, method ids and Java-side instances), a log of every JNI call, and the Java-side stand-ins that answer them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public class JniCall
    {
        public string ClassName { get; set; }
        public string Method { get; set; }
        public string Signature { get; set; }
        public object[] Arguments { get; set; }
        public IntPtr Instance { get; set; }

        public override string ToString()
        {
            return ClassName + "." + Method + Signature + "(" + string.Join(", ", Arguments) + ")";
        }
    }

    // A Java-side object with no managed peer of its own (or the Java half of a peer).
    public class JavaInstance
    {
        public IntPtr Handle { get; set; }
        public string ClassName { get; set; }
        public object Value { get; set; }
        public Java.Lang.Object Peer { get; set; }
        public object State { get; set; }

        public override string ToString()
        {
            return Value?.ToString() ?? (Peer != null ? Peer.ToString() : ClassName + "@" + Handle);
        }
    }

    public class JavaClass
    {
        public string Name { get; set; }
    }

    public class JavaMethodId
    {
        public string ClassName { get; set; }
        public string Name { get; set; }
        public string Signature { get; set; }
    }

    public delegate object JavaAnswer(JniCall call);

    public static class JavaHost
    {
        static readonly object _lock = new object();
        static readonly Dictionary<IntPtr, object> _table = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, IntPtr> _classes = new Dictionary<string, IntPtr>();
        static readonly Dictionary<string, JavaAnswer> _standIns = new Dictionary<string, JavaAnswer>();
        static readonly List<JniCall> _calls = new List<JniCall>();
        static long _next = 0x1000;

        static JavaHost()
        {
            JavaSide.UsbMidiDriver.Register();
            JavaSide.TenjinService.Register();
            JavaSide.SvgParser.Register();
        }

        public static IReadOnlyList<JniCall> Calls
        {
            get { lock (_lock) { return _calls.ToList(); } }
        }

        public static void ClearCalls()
        {
            lock (_lock) { _calls.Clear(); }
        }

        public static void RegisterStandIn(string className, JavaAnswer answer)
        {
            lock (_lock) { _standIns[className] = answer; }
        }

        static IntPtr Add(object entry)
        {
            lock (_lock)
            {
                var handle = new IntPtr(_next += 8);
                _table[handle] = entry;
                if (entry is JavaInstance instance)
                {
                    instance.Handle = handle;
                }
                return handle;
            }
        }

        public static object Lookup(IntPtr handle)
        {
            lock (_lock)
            {
                return handle != IntPtr.Zero && _table.TryGetValue(handle, out var entry) ? entry : null;
            }
        }

        public static JavaInstance Instance(IntPtr handle)
        {
            return Lookup(handle) as JavaInstance;
        }

        public static IntPtr NewInstance(string className, object value = null)
        {
            return Add(new JavaInstance { ClassName = className, Value = value });
        }

        public static void Release(IntPtr handle)
        {
            lock (_lock)
            {
                if (Instance(handle) is JavaInstance instance && instance.Peer == null && (instance.Value is string || instance.Value is Array))
                {
                    _table.Remove(handle);
                }
            }
        }

        public static void Bind(IntPtr handle, Java.Lang.Object peer)
        {
            var instance = Instance(handle);
            if (instance != null && instance.Peer == null)
            {
                instance.Peer = peer;
            }
        }

        public static IntPtr FindClass(string name)
        {
            lock (_lock)
            {
                if (!_classes.TryGetValue(name, out var handle))
                {
                    handle = _classes[name] = Add(new JavaClass { Name = name });
                }
                return handle;
            }
        }

        public static IntPtr MethodId(IntPtr klass, string name, string signature)
        {
            var className = (Lookup(klass) as JavaClass)?.Name;
            return Add(new JavaMethodId { ClassName = className, Name = name, Signature = signature });
        }

        // The Java-side value a handle stands for: a string, an array, a managed peer or a Java-side instance.
        public static object Resolve(IntPtr handle)
        {
            var instance = Instance(handle);
            if (instance == null)
            {
                return Lookup(handle);
            }
            return instance.Value ?? (object)instance.Peer ?? instance;
        }

        public static IntPtr HandleOf(object value)
        {
            switch (value)
            {
                case null: return IntPtr.Zero;
                case IntPtr handle: return handle;
                case IJavaObject peer: return peer.Handle;
                case JavaInstance instance: return instance.Handle;
                case string text: return NewInstance("java/lang/String", text);
                case Array array: return NewInstance("[", array.Clone());
                case System.IO.Stream stream: return NewInstance("java/io/InputStream", stream);
                default: return NewInstance("java/lang/Object", value);
            }
        }

        public static string JniName(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null && register.Name.Contains('/'))
                {
                    return register.Name;
                }
            }
            return "java/lang/Object";
        }

        // Splits "(Ljava/lang/String;I[B)V" into its parameter types and its return type.
        public static List<string> ParseSignature(string signature, out string returnType)
        {
            var types = new List<string>();
            int i = signature.IndexOf('(') + 1;
            while (i > 0 && i < signature.Length && signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                {
                    i++;
                }
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                types.Add(signature.Substring(start, i - start));
            }
            returnType = signature.Substring(signature.IndexOf(')') + 1);
            return types;
        }

        public static object Decode(string type, long raw)
        {
            switch (type[0])
            {
                case 'Z': return raw != 0;
                case 'B': return (sbyte)raw;
                case 'C': return (char)raw;
                case 'S': return (short)raw;
                case 'I': return (int)raw;
                case 'J': return raw;
                case 'F': return BitConverter.Int32BitsToSingle((int)raw);
                case 'D': return BitConverter.Int64BitsToDouble(raw);
                default: return Resolve(new IntPtr(raw));
            }
        }

        public static unsafe object[] DecodeArguments(string signature, long* args)
        {
            var types = ParseSignature(signature, out _);
            var values = new object[types.Count];
            for (int i = 0; i < types.Count && args != null; i++)
            {
                values[i] = Decode(types[i], args[i]);
            }
            return values;
        }

        // Keeps the call and hands it to the class's Java-side stand-in; without one the answer is null (the default).
        public static object Invoke(string className, string method, string signature, IntPtr instance, object[] arguments)
        {
            var call = new JniCall { ClassName = className, Method = method, Signature = signature, Instance = instance, Arguments = arguments };
            JavaAnswer answer;
            lock (_lock)
            {
                _calls.Add(call);
                _standIns.TryGetValue(className ?? "", out answer);
            }
            return answer?.Invoke(call);
        }

        public static T Convert<T>(object value)
        {
            if (value == null)
            {
                return default(T);
            }
            if (value is T typed)
            {
                return typed;
            }
            if (typeof(T) == typeof(IntPtr))
            {
                return (T)(object)HandleOf(value);
            }
            return (T)System.Convert.ChangeType(value, typeof(T));
        }

        // Java calling a managed peer: finds the [Register] member, its connector, and calls the n_ method the connector hands back.
        public static object CallManaged(IntPtr target, string method, string signature, params object[] arguments)
        {
            var peer = Instance(target)?.Peer;
            if (peer == null)
            {
                return null;
            }
            var types = new[] { peer.GetType() }.Concat(peer.GetType().GetInterfaces());
            foreach (var type in types)
            {
                for (var t = type; t != null; t = t.BaseType)
                {
                    foreach (var member in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        var register = member.GetCustomAttribute<RegisterAttribute>(false);
                        if (register == null || register.Name != method || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                        {
                            continue;
                        }
                        var connector = register.Connector.Split(new[] { ':' }, 2);
                        var handlerType = connector.Length > 1 ? FindType(connector[1]) : t;
                        var getHandler = handlerType.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        var callback = (Delegate)getHandler.Invoke(null, null);
                        var parameters = callback.Method.GetParameters();
                        var values = new object[parameters.Length];
                        // In a Java-to-managed callback the first argument is the JNIEnv pointer.
                        // Here it is always zero, whereas a real VM passes the caller's live
                        // environment.
                        values[0] = IntPtr.Zero;
                        values[1] = target;
                        for (int i = 2; i < values.Length; i++)
                        {
                            var value = arguments[i - 2];
                            values[i] = parameters[i].ParameterType == typeof(IntPtr) ? HandleOf(value) : value;
                        }
                        return callback.DynamicInvoke(values);
                    }
                }
            }
            return null;
        }

        static Type FindType(string name)
        {
            var type = Type.GetType(name.Trim());
            if (type != null)
            {
                return type;
            }
            var typeName = name.Split(',')[0].Trim();
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
        }

        // The managed peer for a handle: the bound one, or a new one made with the (IntPtr, JniHandleOwnership) constructor.
        public static object Peer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            var entry = Resolve(handle);
            if (type.IsInstanceOfType(entry))
            {
                return entry;
            }
            var concrete = type;
            if (type.IsInterface || type.IsAbstract)
            {
                concrete = type.Assembly.GetType(type.FullName + "Invoker") ?? FindType(type.FullName + "Invoker");
            }
            if (concrete == null)
            {
                return null;
            }
            return Activator.CreateInstance(concrete, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }
    }
}
