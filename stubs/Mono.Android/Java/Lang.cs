// Stand-in for Mono.Android's Java.Lang, Java.Lang.Reflect and Java.IO types: managed peers living in JavaHost's handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr _handle;
        bool _lazy;

        // Objects made in C# get their Java half when a handle is first asked for.
        public Object()
        {
            _lazy = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        public IntPtr Handle
        {
            get
            {
                if (_handle == IntPtr.Zero && _lazy)
                {
                    SetHandle(JavaHost.NewInstance(JavaHost.JniName(GetType())), JniHandleOwnership.TransferLocalRef);
                }
                return _handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => JavaHost.FindClass("java/lang/Object");
        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            _lazy = false;
            JavaHost.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaHost.Peer(handle, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaHost.Peer(handle, typeof(T));
        }

        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type = null)
        {
            return (IJavaObject)JavaHost.Peer(handle, type ?? typeof(Object));
        }

        public T JavaCast<T>() where T : class, IJavaObject
        {
            return Extensions.JavaCast<T>(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// In Mono.Android, disposing releases the JNI reference to the Java object; this stub
        /// releases nothing and keeps the handle bound.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Java's Object.toString gives the class name and a hash code; this stub gives only the
        /// managed type name.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(float value) => new Float(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static explicit operator string(Object value) => value?.ToString();
    }

    public interface ICharSequence : IJavaObject
    {
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String other && other._value == _value;
        public override int GetHashCode() => _value?.GetHashCode() ?? 0;
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        readonly int _value;

        public Integer(int value)
        {
            _value = value;
        }

        public Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            _value = Convert.ToInt32(JavaHost.Instance(handle)?.Value ?? 0);
        }

        public override bool Equals(object obj) => obj is Integer other && other._value == _value;
        public override int GetHashCode() => _value;
        public override string ToString() => _value.ToString();
        public static explicit operator int(Integer value) => value._value;
    }

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Object
    {
        readonly float _value;

        public Float(float value)
        {
            _value = value;
        }

        public Float(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            _value = Convert.ToSingle(JavaHost.Instance(handle)?.Value ?? 0f);
        }

        public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static explicit operator float(Float value) => value._value;
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        readonly bool _value;

        public Boolean(bool value)
        {
            _value = value;
        }

        public override string ToString() => _value ? "true" : "false";
    }

    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public class Thread : Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Thread", typeof(Thread));

        public Thread()
        {
        }

        protected Thread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;

        public virtual void Run()
        {
        }

        /// <summary>
        /// Unlike Java, which starts a new thread and throws when a thread is started twice, this
        /// stub queues Run on a thread-pool task and never checks for a second start.
        /// </summary>
        public virtual void Start()
        {
            System.Threading.Tasks.Task.Run(() => Run());
        }

        public static void Sleep(long millis) => System.Threading.Thread.Sleep((int)millis);
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public class Runtime : Object
    {
        static readonly Runtime _runtime = new Runtime();

        public static Runtime GetRuntime() => _runtime;
        /// <summary>
        /// This is a fixed 256 MiB; on Android it is the heap limit of the running VM.
        /// </summary>
        public long MaxMemory() => 256L * 1024 * 1024;
    }

    public class Throwable : Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, Exception inner) : base(message, inner) { }
    }

    public class RuntimeException : Throwable
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/Method", DoNotGenerateAcw = true)]
    public sealed class Method : Java.Lang.Object
    {
        internal Method(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public string Name => JavaHost.Instance(Handle)?.Value as string;
    }

    [Register("java/lang/reflect/InvocationHandler", "", "Java.Lang.Reflect.IInvocationHandlerInvoker")]
    public interface IInvocationHandler : IJavaObject
    {
        Java.Lang.Object Invoke(Java.Lang.Object proxy, Method method, Java.Lang.Object[] args);
    }
}

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public File(File dir, string name)
        {
            Path = System.IO.Path.Combine(dir.Path, name);
        }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        /// <summary>
        /// Java's getCanonicalPath also resolves symbolic links; this stub only makes the path
        /// absolute, so it equals AbsolutePath.
        /// </summary>
        public string CanonicalPath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public long Length() => System.IO.File.Exists(Path) ? new System.IO.FileInfo(Path).Length : 0;
        /// <summary>
        /// Java's delete also removes an empty directory; here a directory path goes to
        /// System.IO.File.Delete, which deletes files only.
        /// </summary>
        public bool Delete() { if (!Exists()) { return false; } System.IO.File.Delete(Path); return true; }
        public bool RenameTo(File dest) { if (!System.IO.File.Exists(Path)) { return false; } System.IO.File.Move(Path, dest.Path, true); return true; }
        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Throwable
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream _stream;

        public FileOutputStream(File file) : this(file.Path)
        {
        }

        public FileOutputStream(string path)
        {
            _stream = new System.IO.FileStream(path, System.IO.FileMode.Create);
        }

        public void Write(byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);
        public void Flush() => _stream.Flush();
        public void Close() => _stream.Dispose();

        protected override void Dispose(bool disposing)
        {
            _stream.Dispose();
        }
    }
}
