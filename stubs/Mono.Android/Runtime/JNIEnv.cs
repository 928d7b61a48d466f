// Stand-in for Mono.Android's Android.Runtime JNI layer: JNIEnv, JValue, Register attributes, handle ownership,
// the stream and collection adapters. Every call goes through JavaHost, which keeps it and answers it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] long _value;

        public JValue(bool value) { _value = value ? 1 : 0; }
        public JValue(sbyte value) { _value = value; }
        public JValue(char value) { _value = value; }
        public JValue(short value) { _value = value; }
        public JValue(int value) { _value = value; }
        public JValue(long value) { _value = value; }
        public JValue(float value) { _value = BitConverter.SingleToInt32Bits(value); }
        public JValue(double value) { _value = BitConverter.DoubleToInt64Bits(value); }
        public JValue(IntPtr value) { _value = value.ToInt64(); }
        public JValue(IJavaObject value) { _value = value == null ? 0 : value.Handle.ToInt64(); }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged in this stub, while Mono.Android wraps it so a managed
        /// exception thrown during a Java callback is caught and routed to the runtime's
        /// unhandled-exception handling.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            return JavaHost.FindClass(classname);
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
            {
                cachedJniClassHandle = JavaHost.FindClass(classname);
            }
            return cachedJniClassHandle;
        }

        public static string GetJniName(Type type)
        {
            return JavaHost.JniName(type);
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return JavaHost.MethodId(kls, name, signature);
        }

        /// <summary>
        /// Same lookup as GetMethodID in this stub; JNI's GetStaticMethodID searches only static
        /// methods.
        /// </summary>
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature)
        {
            return JavaHost.MethodId(kls, name, signature);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return JavaHost.FindClass(JavaHost.Instance(jobject)?.ClassName ?? "java/lang/Object");
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return (JavaHost.Instance(jobject)?.ClassName ?? "java/lang/Object").Replace('/', '.');
        }

        /// <summary>
        /// Ignores clazz here: any non-null handle counts as an instance and a null handle gives
        /// false, whereas JNI checks the class and treats a null object as castable to every class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return obj != IntPtr.Zero;
        }

        /// <summary>
        /// No new reference is made in this stub, since the same handle comes back and
        /// DeleteGlobalRef does nothing; in JNI a global reference is a separate handle that must
        /// be deleted.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) => JavaHost.Release(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JavaHost.HandleOf(text);

        /// <summary>
        /// transfer is ignored in this stub, while Mono.Android also deletes the local reference
        /// after reading the string when given TransferLocalRef.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var resolved = JavaHost.Resolve(value);
            return resolved as string ?? resolved?.ToString();
        }

        public static IntPtr NewArray(Array array) => array == null ? IntPtr.Zero : JavaHost.HandleOf(array);
        public static IntPtr NewArray<T>(T[] array) => NewArray((Array)array);

        /// <summary>
        /// Returns a shallow copy of the stored array and ignores transfer and element_type, where
        /// Mono.Android converts the Java array according to its element type.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            return (JavaHost.Resolve(array_ptr) as Array)?.Clone() as Array;
        }

        public static void CopyArray(Array src, IntPtr dest)
        {
            if (src != null && JavaHost.Resolve(dest) is Array target)
            {
                Array.Copy(src, target, Math.Min(src.Length, target.Length));
            }
        }

        public static void CopyArray(IntPtr src, Array dest)
        {
            if (dest != null && JavaHost.Resolve(src) is Array source)
            {
                Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
            }
        }

        public static void CopyArray(IntPtr src, Array dest, Type elementType) => CopyArray(src, dest);

        static object Call(IntPtr instance, IntPtr methodId, long* args)
        {
            var id = (JavaMethodId)JavaHost.Lookup(methodId);
            return JavaHost.Invoke(id.ClassName, id.Name, id.Signature, instance, JavaHost.DecodeArguments(id.Signature, args));
        }

        static object Call(IntPtr instance, IntPtr methodId, JValue[] args)
        {
            fixed (JValue* p = args)
            {
                return Call(instance, methodId, (long*)p);
            }
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, (long*)parms);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaHost.Convert<bool>(Call(jobject, jmethod, (long*)parms));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaHost.Convert<bool>(Call(jobject, jmethod, parms));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaHost.Convert<int>(Call(jobject, jmethod, (long*)parms));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaHost.Convert<int>(Call(jobject, jmethod, parms));
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaHost.Convert<float>(Call(jobject, jmethod, (long*)parms));
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaHost.Convert<float>(Call(jobject, jmethod, parms));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaHost.HandleOf(Call(jobject, jmethod, (long*)parms));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaHost.HandleOf(Call(jobject, jmethod, parms));

        /// <summary>
        /// jclass is ignored by every nonvirtual call in this stub, so these dispatch like the
        /// virtual calls above, while JNI runs the given class's implementation.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, (long*)parms);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaHost.Convert<bool>(Call(jobject, jmethod, (long*)parms));
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaHost.Convert<int>(Call(jobject, jmethod, (long*)parms));
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaHost.Convert<float>(Call(jobject, jmethod, (long*)parms));
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaHost.Convert<float>(Call(jobject, jmethod, parms));
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaHost.Convert<bool>(Call(jobject, jmethod, parms));
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaHost.Convert<int>(Call(jobject, jmethod, parms));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaHost.HandleOf(Call(jobject, jmethod, (long*)parms));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaHost.HandleOf(Call(jobject, jmethod, parms));

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaHost.HandleOf(Call(IntPtr.Zero, jmethod, (long*)parms));
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaHost.HandleOf(Call(IntPtr.Zero, jmethod, parms));

        // Object creation: a new Java-side instance of the class, its "<init>" kept and handed to the class's stand-in.
        static IntPtr Create(string className, string signature, JValue[] parms)
        {
            var handle = JavaHost.NewInstance(className);
            fixed (JValue* p = parms)
            {
                JavaHost.Invoke(className, "<init>", signature, handle, JavaHost.DecodeArguments(signature, (long*)p));
            }
            return handle;
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return Create(GetJniName(type), jniCtorSignature, constructorParameters);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return Create(jniClassName, jniCtorSignature, constructorParameters);
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            var count = JavaHost.ParseSignature(jniCtorSignature, out _).Count;
            var parms = new JValue[count];
            for (int i = 0; i < count; i++)
            {
                parms[i] = constructorParameters[i];
            }
            return Create(GetJniName(type), jniCtorSignature, parms);
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var id = (JavaMethodId)JavaHost.Lookup(constructorId);
            return Create(id.ClassName, id.Signature, constructorParameters);
        }

        /// <summary>
        /// Empty here because Create already ran "&lt;init&gt;" during StartCreateInstance; in
        /// Mono.Android the constructor call can happen in FinishCreateInstance instead.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }

        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType, isInterface)
        {
        }
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(System.IO.Stream value) => value == null ? IntPtr.Zero : JavaHost.HandleOf(value);
    }

    public static class InputStreamInvoker
    {
        public static System.IO.Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaHost.Resolve(handle) as System.IO.Stream;
    }

    // java.util collections pass through the handle table as the managed collections themselves.
    public class JavaList<T> : List<T>
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JavaHost.NewInstance("java/util/ArrayList", items);
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaHost.Resolve(handle) as IList<T>;
    }

    public class JavaSet<T> : HashSet<T>
    {
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JavaHost.NewInstance("java/util/HashSet", items);
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaHost.Resolve(handle) as ICollection<T>;
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => items == null ? IntPtr.Zero : JavaHost.NewInstance("java/util/HashMap", items);
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaHost.Resolve(handle) as IDictionary<K, V>;
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            return instance == null ? null : instance as TResult ?? (TResult)JavaHost.Peer(instance.Handle, typeof(TResult));
        }
    }
}
