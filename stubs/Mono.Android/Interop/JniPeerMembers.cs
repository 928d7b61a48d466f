// Stand-in for Java.Interop: JniPeerMembers with its instance and static method families, JniArgumentValue,
// JniObjectReference, JniType and TypeManager. Calls go to JavaHost, which keeps them and answers them.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] long _value;

        public JniArgumentValue(bool value) { _value = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) { _value = value; }
        public JniArgumentValue(char value) { _value = value; }
        public JniArgumentValue(short value) { _value = value; }
        public JniArgumentValue(int value) { _value = value; }
        public JniArgumentValue(long value) { _value = value; }
        public JniArgumentValue(float value) { _value = BitConverter.SingleToInt32Bits(value); }
        public JniArgumentValue(double value) { _value = BitConverter.DoubleToInt64Bits(value); }
        public JniArgumentValue(IntPtr value) { _value = value.ToInt64(); }
        public JniArgumentValue(JniObjectReference value) { _value = value.Handle.ToInt64(); }
        public JniArgumentValue(IJavaPeerable value) { _value = value == null ? 0 : value.PeerReference.Handle.ToInt64(); }
    }

    public sealed class JniType
    {
        public JniType(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public JniObjectReference PeerReference => new JniObjectReference(JavaHost.FindClass(Name));
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType) : this(jniPeerTypeName, managedPeerType, false)
        {
        }

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }

        // "name.(sig)ret" as the bindings write it.
        internal unsafe object Invoke(string encodedMember, IntPtr instance, JniArgumentValue* parameters)
        {
            int dot = encodedMember.IndexOf(".(", StringComparison.Ordinal);
            var name = encodedMember.Substring(0, dot);
            var signature = encodedMember.Substring(dot + 1);
            return JavaHost.Invoke(JniPeerTypeName, name, signature, instance, JavaHost.DecodeArguments(signature, (long*)parameters));
        }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers _members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            _members = members;
        }

        static IntPtr Self(IJavaPeerable self) => self == null ? IntPtr.Zero : self.PeerReference.Handle;

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            var className = declaringType == null || declaringType == _members.ManagedPeerType ? _members.JniPeerTypeName : JavaHost.JniName(declaringType);
            var handle = JavaHost.NewInstance(className);
            JavaHost.Invoke(_members.JniPeerTypeName, "<init>", constructorSignature, handle, JavaHost.DecodeArguments(constructorSignature, (long*)parameters));
            return new JniObjectReference(handle);
        }

        /// <summary>
        /// Empty in this stub because StartCreateInstance has already run "&lt;init&gt;"; in
        /// Java.Interop the constructor call can instead take place here on the allocated object.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Invoke(encodedMember, Self(self), parameters);
        JniObjectReference Ref(object value) => new JniObjectReference(JavaHost.HandleOf(value));

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
        /// <summary>
        /// Nonvirtual calls dispatch exactly like virtual ones in this stub, by member name on the
        /// peer type, whereas JNI's nonvirtual calls run the named class's own implementation and
        /// bypass overrides.
        /// </summary>
        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
        public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters));
    }

    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers _members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            _members = members;
        }

        object Call(string encodedMember, JniArgumentValue* parameters) => _members.Invoke(encodedMember, IntPtr.Zero, parameters);

        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => JavaHost.Convert<bool>(Call(encodedMember, parameters));
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference(JavaHost.HandleOf(Call(encodedMember, parameters)));
    }

    // The generated event helpers: one implementor per source, made on the first handler and dropped with the last.
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null)
            {
                current = creator();
                implementor = new WeakReference(current, true);
                setListener(current);
            }
            add(current);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null)
            {
                return;
            }
            remove(current);
            if (empty(current))
            {
                unsetListener(current);
                implementor = null;
            }
        }
    }

    public static class TypeManager
    {
        static readonly System.Collections.Generic.List<string[]> _packages = new System.Collections.Generic.List<string[]>();

        /// <summary>
        /// Only the package names are kept in this stub and the lookup converters are dropped, so
        /// no Java type is ever resolved through them, unlike Mono.Android's TypeManager.
        /// </summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            _packages.Add(packages);
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                var parts = mapping.Split(':');
                if (parts.Length == 2 && parts[0] == javaType)
                {
                    return parts[1];
                }
            }
            return null;
        }
    }
}
