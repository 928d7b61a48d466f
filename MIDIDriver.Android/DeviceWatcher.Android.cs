/*
 * Lets C# code create, call and subclass a Java MIDI device watcher class through JNI. Calls from
 * C# pack their arguments into stack-allocated JNI argument arrays and go through the shared
 * static _members table, which finds each Java method by a "name.signature" key. Calls from Java
 * into a C# override arrive at a static n_ function. The runtime gets each n_ function from the
 * Get...Handler connector named in the member's Register attribute, and the n_ function turns raw
 * references back into managed wrappers before calling the virtual method. Two nested wrapper
 * types let C# call Java objects that implement only the attach listener or only the detach
 * listener. Byte-array callbacks copy their data in both directions, so changes made on either
 * side are seen by the other.
 */
using System;
using Android.Content;
using Android.Hardware.Usb;
using Android.Runtime;
using Java.Interop;
using JP.Valtelio.Driver.Midi.Device;
using JP.Valtelio.Driver.Midi.Listener;

namespace JP.Valtelio.Driver
{
    /// <summary>
    /// Binds the Java class jp/valtelio/driver/DeviceWatcher. DoNotGenerateAcw keeps the build from
    /// emitting a Java wrapper class for this type, so the existing Java class is used as it is.
    /// The type implements all three listener interfaces, so one instance can be handed wherever an
    /// attach, detach or input listener is expected. Each interface member maps to one of the
    /// registered Java methods below.
    /// </summary>
    [Register("jp/valtelio/driver/DeviceWatcher", DoNotGenerateAcw = true)]
    public class DeviceWatcher : global::Java.Lang.Object, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListener
    {
        /// <summary>
        /// Wraps Java objects of the nested class DeviceWatcher$OnMidiDeviceAttachedListenerImpl so
        /// they can be used from C# through IOnMidiDeviceAttachedListener. The type is sealed and
        /// has only the internal handle constructor. Its instances therefore come from the runtime
        /// wrapping a Java reference that already exists; C# code never creates a new Java object
        /// through it.
        /// </summary>
        [Register("jp/valtelio/driver/DeviceWatcher$OnMidiDeviceAttachedListenerImpl", DoNotGenerateAcw = true)]
        public sealed class OnMidiDeviceAttachedListenerImpl : global::Java.Lang.Object, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener
        {
            /// <summary>
            /// JNI class reference of the nested Java class. It is read from the peer type that
            /// _members resolved by name, so every instance shares one reference and nothing is
            /// looked up per call.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Returns this wrapper's own member table. Instance calls on it then look up methods
            /// on the nested Java class rather than on the outer DeviceWatcher class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Tells the runtime which Java class this wrapper binds. The value comes from the same
            /// peer type as class_ref, so the two cannot disagree.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed half of the threshold pair. It is the typeof value passed when _members was
            /// built, so the pair always describes the same binding.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the runtime to wrap a Java reference that already exists. transfer decides
            /// who releases that reference: TransferLocalRef hands the local reference to this
            /// wrapper, and DoNotTransfer leaves it with the caller.
            /// </summary>
            internal OnMidiDeviceAttachedListenerImpl(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps the method to Java onDeviceAttached with the JNI signature
            /// (Landroid/hardware/usb/UsbDevice;)V, meaning one UsbDevice argument and no result.
            /// The empty third argument names no connector, which fits a sealed type that is never
            /// subclassed.
            /// </summary>
            [Register("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "")]
            public unsafe void OnDeviceAttached(global::Android.Hardware.Usb.UsbDevice usbDevice)
            {
                unsafe
                {
                    // One JNI argument slot for each Java parameter. The count has to match the
                    // signature, which here has a single object parameter.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null device goes to Java as a null reference (IntPtr.Zero); otherwise the
                    // wrapper's JNI handle is passed. The cast only serves to reach the Handle
                    // member.
                    __args [0] = new JniArgumentValue (((global::Java.Lang.Object) usbDevice) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) usbDevice).Handle);
                    // InvokeAbstractVoidMethod always makes a virtual JNI call, so the Java
                    // object's own implementation runs. The key must be the Java name, a dot and
                    // the exact signature, or the method lookup fails.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("onDeviceAttached.(Landroid/hardware/usb/UsbDevice;)V", this, __args);
                    // Keeps the device wrapper reachable until the JNI call has returned. Without
                    // it, the wrapper could be collected after its handle was read, and the
                    // reference just passed to Java could be released mid-call.
                    global::System.GC.KeepAlive (usbDevice);
                }
            }

            /// <summary>
            /// JNI signature (Ljp/valtelio/driver/midi/device/MidiInputDevice;)V: the driver's
            /// MidiInputDevice Java type as the only argument, and a void result.
            /// </summary>
            [Register("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "")]
            public unsafe void OnMidiInputDeviceAttached(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice)
            {
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // MidiInputDevice exposes Handle directly, so no cast is needed here. A null
                    // argument still becomes a null JNI reference.
                    __args [0] = new JniArgumentValue ((midiInputDevice == null) ? IntPtr.Zero : midiInputDevice.Handle);
                    // The lookup key has the same "name.signature" form as every other key in
                    // _members. A typo in either half points at a Java method that does not exist.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("onMidiInputDeviceAttached.(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", this, __args);
                    // Holds the input device wrapper alive across the call, for the same reason as
                    // in the UsbDevice callback.
                    GC.KeepAlive (midiInputDevice);
                }
            }

            /// <summary>
            /// Same pattern with MidiOutputDevice; the JNI signature names the output device class
            /// instead.
            /// </summary>
            [Register("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "")]
            public unsafe void OnMidiOutputDeviceAttached(global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice)
            {
                unsafe
                {
                    // A single slot, for the output device.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((midiOutputDevice == null) ? IntPtr.Zero : midiOutputDevice.Handle);
                    // Dispatches virtually to the Java object's own output-attach implementation.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("onMidiOutputDeviceAttached.(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", this, __args);
                    // Keeps the output device wrapper alive until Java has finished with the
                    // reference.
                    GC.KeepAlive (midiOutputDevice);
                }
            }

            /// <summary>
            /// Member table for the nested Java class. XAPeerMembers finds the class by its JNI
            /// name, and method IDs are cached by key, so all three callbacks in this wrapper share
            /// one lookup cache.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/DeviceWatcher$OnMidiDeviceAttachedListenerImpl", typeof (OnMidiDeviceAttachedListenerImpl));
        }

        /// <summary>
        /// Mirror of the attach wrapper for Java objects that implement only the detach listener.
        /// Its structure matches the attach wrapper member for member, so a change to one usually
        /// belongs in both.
        /// </summary>
        [Register("jp/valtelio/driver/DeviceWatcher$OnMidiDeviceDetachedListenerImpl", DoNotGenerateAcw = true)]
        public sealed class OnMidiDeviceDetachedListenerImpl : global::Java.Lang.Object, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener
        {
            /// <summary>
            /// JNI class reference of DeviceWatcher$OnMidiDeviceDetachedListenerImpl, shared by all
            /// instances of this wrapper.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Routes instance lookups to the detach wrapper's own table rather than the outer
            /// class's table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Java class bound by this wrapper, taken from the same peer type as class_ref.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed type of the binding; it matches the typeof passed to _members below.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Runtime-only constructor that wraps an existing Java reference with the ownership
            /// rule given by transfer.
            /// </summary>
            internal OnMidiDeviceDetachedListenerImpl(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Binds Java onDeviceDetached, which takes one UsbDevice and returns nothing. No
            /// connector is named, because this sealed wrapper is never overridden.
            /// </summary>
            [Register("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "")]
            public unsafe void OnDeviceDetached(global::Android.Hardware.Usb.UsbDevice usbDevice)
            {
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null becomes IntPtr.Zero; any other device passes its JNI handle.
                    __args [0] = new JniArgumentValue (((global::Java.Lang.Object) usbDevice) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) usbDevice).Handle);
                    // Virtual call into the Java object's detach implementation, keyed by name and
                    // signature.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("onDeviceDetached.(Landroid/hardware/usb/UsbDevice;)V", this, __args);
                    // The device wrapper must outlive the JNI call that uses its handle.
                    global::System.GC.KeepAlive (usbDevice);
                }
            }

            /// <summary>
            /// Input-device detach callback; the signature takes a MidiInputDevice and returns
            /// void.
            /// </summary>
            [Register("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "")]
            public unsafe void OnMidiInputDeviceDetached(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice)
            {
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Handle is read straight from the input device wrapper, and null is mapped to
                    // a null reference.
                    __args [0] = new JniArgumentValue ((midiInputDevice == null) ? IntPtr.Zero : midiInputDevice.Handle);
                    // Looked up in the detach wrapper's table, not in DeviceWatcher's.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("onMidiInputDeviceDetached.(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", this, __args);
                    GC.KeepAlive (midiInputDevice);
                }
            }

            /// <summary>
            /// Output-device detach callback with a MidiOutputDevice parameter.
            /// </summary>
            [Register("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "")]
            public unsafe void OnMidiOutputDeviceDetached(global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice)
            {
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null-to-zero mapping, as in the other single-argument callbacks.
                    __args [0] = new JniArgumentValue ((midiOutputDevice == null) ? IntPtr.Zero : midiOutputDevice.Handle);
                    // Dispatches to the Java object's output-detach implementation.
                    _members.InstanceMethods.InvokeAbstractVoidMethod ("onMidiOutputDeviceDetached.(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", this, __args);
                    GC.KeepAlive (midiOutputDevice);
                }
            }

            /// <summary>
            /// Member table for the detach wrapper's Java class, built once when the type is
            /// initialised.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/DeviceWatcher$OnMidiDeviceDetachedListenerImpl", typeof (OnMidiDeviceDetachedListenerImpl));
        }

        /// <summary>
        /// Cached connector delegates, one for each Java method that a C# subclass can override.
        /// Each field starts null, is filled by its Get...Handler the first time the runtime asks,
        /// and is reused after that. JNINativeWrapper.CreateDelegate therefore runs once per
        /// method, not once per call.
        /// </summary>
        static Delegate cb_Destroy;
        static Delegate cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
        static Delegate cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
        static Delegate cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        static Delegate cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        static Delegate cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        static Delegate cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
        static Delegate cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
        static Delegate cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// The IIII and IIIII fields keep separate delegates for the two Java overloads of
        /// onMidiNRPNReceived, which differ only by one extra int parameter. The RPN fields below
        /// are split the same way.
        /// </summary>
        static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        static Delegate cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
        static Delegate cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
        static Delegate cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        static Delegate cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        static Delegate cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        static Delegate cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        static Delegate cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        static Delegate cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        static Delegate cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        static Delegate cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// The IarrayB suffix marks callbacks whose last Java parameter is a byte array, written [B
        /// in JNI.
        /// </summary>
        static Delegate cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        static Delegate cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        static Delegate cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        static Delegate cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        static Delegate cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Connector delegates for setting and clearing the event handler. The handler travels as a
        /// plain Java interface reference.
        /// </summary>
        static Delegate cb_setEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_;
        static Delegate cb_unsetEventHandler;
        /// <summary>
        /// Member table for DeviceWatcher itself. Every static or instance call in this class finds
        /// its Java method here by "name.signature" key, and typeof(DeviceWatcher) marks the
        /// managed type that counts as the bound class.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("jp/valtelio/driver/DeviceWatcher", typeof(DeviceWatcher));

        /// <summary>
        /// Subclasses inherit this override, so their calls still resolve against
        /// jp/valtelio/driver/DeviceWatcher, the class that declares the methods.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class that marks the edge between the bound type and managed-only subclasses; the
        /// runtime reads it from the shared peer type.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass: DeviceWatcher, the type given to _members.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// JNI class reference of DeviceWatcher, shared by all instances and subclasses.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Wraps an existing Java DeviceWatcher without creating a new Java object. The runtime
        /// uses it when a Java reference has to be shown to C# and no managed peer exists yet.
        /// Subclasses can chain to it from their own (IntPtr, JniHandleOwnership) constructor.
        /// </summary>
        protected DeviceWatcher(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java constructor (Landroid/content/Context;)V. The base call starts with no
        /// handle, so the code below can create the Java object and attach it to this instance.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe DeviceWatcher(Android.Content.Context applicationContext)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the runtime built this managed object for a Java
            // object created first. Creating another Java instance would leave two Java objects
            // for one managed peer, so the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            // One slot, for the application context.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null context is passed to Java as a null reference; the Java constructor decides
            // how to handle it.
            __args [0] = new JniArgumentValue ((applicationContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
            // StartCreateInstance receives GetType(), so a managed subclass gets a Java object of
            // its own Java class rather than a bare DeviceWatcher. The local reference it returns
            // has no owner yet.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            // The handle is bound before construction finishes, so the managed peer is already
            // registered if the Java constructor calls back into overridden methods.
            // TransferLocalRef makes this object responsible for the returned local reference.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // For a subclass, this step runs the Java constructor on the object the start step
            // allocated. For DeviceWatcher itself, the object was already fully built by the start
            // step.
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            // Keeps the context wrapper alive until the Java constructor has returned.
            GC.KeepAlive (applicationContext);
        }

        /// <summary>
        /// Reads the Java getter getMidiOutputDevice. The property is not virtual and has no
        /// connector, so C# subclasses cannot override it.
        /// </summary>
        public unsafe global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice MidiOutputDevice
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='getMidiOutputDevice' and count(parameter)=0]"
            [Register ("getMidiOutputDevice", "()Ljp/valtelio/driver/midi/device/MidiOutputDevice;", "GetGetMidiOutputDeviceHandler")]
            get {
                // Key for a getter with no arguments that returns a MidiOutputDevice.
                const string __id = "getMidiOutputDevice.()Ljp/valtelio/driver/midi/device/MidiOutputDevice;";
                // The nonvirtual call always runs DeviceWatcher's own Java getter, even on a
                // subclass instance that overrides it in Java. No argument array is needed, so
                // null is passed.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // Wraps the returned Java reference and takes over its local reference
                // (TransferLocalRef). If a managed peer already exists for that Java object, the
                // peer is reused rather than a second wrapper being made.
                return global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector named in Destroy's Register attribute. When a C# subclass overrides Destroy,
        /// the runtime calls this method and registers the returned delegate as the Java native
        /// method that leads into the override.
        /// </summary>
        static Delegate GetDestroyHandler()
        {
            // Builds the delegate only once. CreateDelegate wraps n_Destroy so that a managed
            // exception is passed to the runtime instead of unwinding through JNI frames.
            if (cb_Destroy == null)
                cb_Destroy = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_Destroy);
            return cb_Destroy;
        }

        /// <summary>
        /// JNI entry point. jnienv is the calling thread's JNI environment and native__this is the
        /// Java object whose native method was called.
        /// </summary>
        static void n_Destroy(IntPtr jnienv, IntPtr native__this)
        {
            // Finds or builds the managed peer for the Java object. DoNotTransfer is used because
            // the JVM owns references that belong to the call frame.
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Virtual call, so a C# override of Destroy runs.
            __this.Destroy();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='Destroy' and count(parameter)=0]"
        [Register("Destroy", "()V", "GetDestroyHandler")]
        public virtual unsafe void Destroy()
        {
            // Key for the Java method registered as Destroy, with no parameters and a void result.
            const string __id = "Destroy.()V";
            try
            {

                // Passes null for the arguments because the signature has none. For a plain
                // DeviceWatcher the call is virtual. For a subclass it is nonvirtual to
                // DeviceWatcher's Java method, so an override that calls base.Destroy() runs the
                // Java code once instead of looping back into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='isSupported' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register("isSupported", "(Landroid/content/Context;)Z", "")]
        public static unsafe bool IsSupported(global::Android.Content.Context context)
        {
            // Static check that needs no instance. It passes the context to Java isSupported and
            // returns the Java boolean unchanged.
            unsafe
            {
                // One slot, for the context argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context becomes a null reference; Java decides what null means.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Resolved against the DeviceWatcher class in the static table. The trailing Z in
                // the signature is the JNI code for a boolean result.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isSupported.(Landroid/content/Context;)Z", __args);
                // The context wrapper is kept alive until after the static call has returned.
                global::System.GC.KeepAlive (context);
                return __rm;
            }
        }

        /// <summary>
        /// Connector for onDeviceAttached. The delegate type Action&lt;IntPtr, IntPtr, IntPtr&gt;
        /// matches the JNI native signature: environment, this, and the UsbDevice reference.
        /// </summary>
        static Delegate GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler()
        {
            // Created on the first request and cached in the static field after that.
            if (cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ == null)
                cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_);
            return cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
        }

        /// <summary>
        /// Entry point for Java onDeviceAttached on an instance whose managed subclass overrides
        /// it. It turns raw references into wrappers and calls the virtual method.
        /// </summary>
        static void n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_usbDevice)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the device reference without taking ownership, because the reference belongs
            // to the JNI call frame.
            global::Android.Hardware.Usb.UsbDevice usbDevice = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice>(native_usbDevice, JniHandleOwnership.DoNotTransfer);
            // Runs the C# override. If the override calls base, the request goes back to Java
            // through the public method below.
            __this.OnDeviceAttached(usbDevice);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onDeviceAttached' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
        [Register("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler")]
        public virtual unsafe void OnDeviceAttached(global::Android.Hardware.Usb.UsbDevice usbDevice)
        {
            // Key for Java onDeviceAttached, which takes a UsbDevice and returns void.
            const string __id = "onDeviceAttached.(Landroid/hardware/usb/UsbDevice;)V";
            try
            {
                // One slot, for the device.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null goes to Java as a null reference; otherwise the wrapper's handle is passed.
                __args [0] = new JniArgumentValue ((usbDevice == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usbDevice).Handle);
                // On a plain DeviceWatcher this is a virtual JNI call. On a subclass it becomes a
                // nonvirtual call to DeviceWatcher.onDeviceAttached, which is what stops
                // base.OnDeviceAttached from reentering the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Placed in finally so the device wrapper stays reachable even if the Java call
                // throws.
                global::System.GC.KeepAlive (usbDevice);
            }
        }

        /// <summary>
        /// Connector for onDeviceDetached; the delegate takes environment, this, and the UsbDevice
        /// reference.
        /// </summary>
        static Delegate GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler()
        {
            // Built once, then returned from the cache.
            if (cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ == null)
                cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceDetached_Landroid_hardware_usb_UsbDevice_);
            return cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
        }

        /// <summary>
        /// Native target for the detach callback on overriding subclasses.
        /// </summary>
        static void n_OnDeviceDetached_Landroid_hardware_usb_UsbDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_usbDevice)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming device reference without owning it.
            global::Android.Hardware.Usb.UsbDevice usbDevice = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice>(native_usbDevice, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual OnDeviceDetached, so a C# override runs.
            __this.OnDeviceDetached(usbDevice);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onDeviceDetached' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
        [Register("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler")]
        public virtual unsafe void OnDeviceDetached(global::Android.Hardware.Usb.UsbDevice usbDevice)
        {
            // Key naming Java onDeviceDetached with a UsbDevice parameter.
            const string __id = "onDeviceDetached.(Landroid/hardware/usb/UsbDevice;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Maps a null device to a null reference.
                __args [0] = new JniArgumentValue ((usbDevice == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usbDevice).Handle);
                // Virtual for DeviceWatcher itself and nonvirtual for subclasses, as in the attach
                // path.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Holds the wrapper until the JNI call has finished, whether it succeeded or
                // threw.
                global::System.GC.KeepAlive (usbDevice);
            }
        }

        /// <summary>
        /// Connector for onMidiActiveSensing. The trailing int in Action&lt;IntPtr, IntPtr, IntPtr,
        /// int&gt; carries the cable argument as a Java int.
        /// </summary>
        static Delegate GetOnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Lazy, single creation of the active sensing delegate.
            if (cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for the active sensing callback. sender arrives as a raw JNI reference and
        /// cable as a plain int.
        /// </summary>
        static void n_OnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the sending input device without taking ownership of its reference.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Hands the sender and cable to the virtual method, which a subclass may override.
            __this.OnMidiActiveSensing(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiActiveSensing' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiActiveSensing", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiActiveSensing(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // The signature ends in ;I)V: one object and one int, so the argument array below has
            // two slots.
            const string __id = "onMidiActiveSensing.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Slot 0 holds the sender reference, with IntPtr.Zero for null.
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                // Slot 1 holds the cable value. Ints are copied as they are, with no range check
                // on this side.
                __args [1] = new JniArgumentValue (cable);
                // Dispatched virtually or nonvirtually depending on whether this is a subclass, so
                // base calls reach Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps the sender alive through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiCableEvents. The delegate carries this, the sender, and four ints:
        /// cable and three bytes, each widened to int.
        /// </summary>
        static Delegate GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Created once and cached.
            if (cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for onMidiCableEvents. Each int arrives as the Java int value, with no
        /// conversion.
        /// </summary>
        static void n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int byte1, int byte2, int byte3)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the sender reference without owning it.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes cable, byte1, byte2 and byte3 in the same order as the Java parameters.
            __this.OnMidiCableEvents(sender, cable, byte1, byte2, byte3);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiCableEvents' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiCableEvents(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int byte1, int byte2, int byte3)
        {
            // Signature ;IIII)V: one object and four ints, so five slots.
            const string __id = "onMidiCableEvents.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots: sender at index 0, then cable and byte1 to byte3 at indexes 1 to 4.
                // The order must follow the Java parameter list.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                // The sender is passed by handle, or null.
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // The byte values go to Java as ints; this code does not mask them to 0 to 255.
                __args [2] = new JniArgumentValue (byte1);
                __args [3] = new JniArgumentValue (byte2);
                __args [4] = new JniArgumentValue (byte3);
                // Calls Java onMidiCableEvents through the shared dispatch rule.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive until Java returns.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiChannelAftertouch. Its three ints are cable, channel and pressure.
        /// </summary>
        static Delegate GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler()
        {
            // Lazy creation of the channel aftertouch delegate.
            if (cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
                cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
            return cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        }

        /// <summary>
        /// Native entry for channel aftertouch callbacks from Java.
        /// </summary>
        static void n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int pressure)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards cable, channel and pressure to the virtual method.
            __this.OnMidiChannelAftertouch(sender, cable, channel, pressure);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiChannelAftertouch' and count(parameter)=4 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register("onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler")]
        public virtual unsafe void OnMidiChannelAftertouch(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int pressure)
        {
            // Signature ;III)V, one object and three ints, giving four slots below.
            const string __id = "onMidiChannelAftertouch.(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V";
            try
            {
                // Four slots: sender, cable, channel, pressure.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                // Pressure goes in slot 3, the last Java parameter.
                __args [3] = new JniArgumentValue (pressure);
                // Dispatches into Java onMidiChannelAftertouch.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender wrapper held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiContinue, which carries only the sender and the cable.
        /// </summary>
        static Delegate GetOnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Cached after the first request.
            if (cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for the continue callback.
        /// </summary>
        static void n_OnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes the two values on to the virtual OnMidiContinue.
            __this.OnMidiContinue(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiContinue' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiContinue", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiContinue(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // Two-slot signature: sender and cable.
            const string __id = "onMidiContinue.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                // Two slots, matching ;I)V.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // A base call from an override reaches the Java implementation here.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps sender alive until the call ends.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiControlChange. The four ints are cable, channel, function and value.
        /// </summary>
        static Delegate GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // One delegate for the whole process.
            if (cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for control change callbacks.
        /// </summary>
        static void n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int function, int value)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped from the frame-owned reference.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards all four ints in Java parameter order.
            __this.OnMidiControlChange(sender, cable, channel, function, value);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiControlChange' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiControlChange(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int function, int value)
        {
            // Key for the five-parameter Java onMidiControlChange.
            const string __id = "onMidiControlChange.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots: sender, cable, channel, function, value.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                // function goes in slot 3 and value in slot 4. Swapping them would silently swap
                // the Java arguments, because both are ints.
                __args [3] = new JniArgumentValue (function);
                __args [4] = new JniArgumentValue (value);
                // Calls into Java with the dispatch rule described for onDeviceAttached.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held until Java returns.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiInputDeviceAttached; the delegate takes this and one device
        /// reference.
        /// </summary>
        static Delegate GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler()
        {
            // Created on first use.
            if (cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
                cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
            return cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
        }

        /// <summary>
        /// Native entry when Java reports an input device attach to an overriding subclass.
        /// </summary>
        static void n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_midiInputDevice)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the input device without taking its reference.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_midiInputDevice, JniHandleOwnership.DoNotTransfer);
            // Runs the C# override or the base implementation.
            __this.OnMidiInputDeviceAttached(midiInputDevice);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiInputDeviceAttached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice']]"
        [Register("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler")]
        public virtual unsafe void OnMidiInputDeviceAttached(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice)
        {
            // Signature with a single MidiInputDevice parameter.
            const string __id = "onMidiInputDeviceAttached.(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Handle is read straight from the device wrapper, with null mapped to zero.
                __args [0] = new JniArgumentValue ((midiInputDevice == null) ? IntPtr.Zero : midiInputDevice.Handle);
                // Forwards to Java onMidiInputDeviceAttached.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Device wrapper kept alive through the call.
                global::System.GC.KeepAlive (midiInputDevice);
            }
        }

        /// <summary>
        /// Connector for onMidiInputDeviceDetached.
        /// </summary>
        static Delegate GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler()
        {
            // Lazily filled cache field.
            if (cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
                cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
            return cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
        }

        /// <summary>
        /// Native entry for input device detach.
        /// </summary>
        static void n_OnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_midiInputDevice)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the detached device's reference without owning it.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_midiInputDevice, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable detach method.
            __this.OnMidiInputDeviceDetached(midiInputDevice);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiInputDeviceDetached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice']]"
        [Register("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler")]
        public virtual unsafe void OnMidiInputDeviceDetached(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice)
        {
            // Key for the input detach method with one device parameter.
            const string __id = "onMidiInputDeviceDetached.(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null device maps to a null reference.
                __args [0] = new JniArgumentValue ((midiInputDevice == null) ? IntPtr.Zero : midiInputDevice.Handle);
                // Calls Java with the subclass-aware dispatch.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Holds the device wrapper until Java is done.
                global::System.GC.KeepAlive (midiInputDevice);
            }
        }

        /// <summary>
        /// Connector for onMidiMiscellaneousFunctionCodes: cable plus three byte values as ints.
        /// </summary>
        static Delegate GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Single creation, then reuse.
            if (cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for miscellaneous function code callbacks.
        /// </summary>
        static void n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int byte1, int byte2, int byte3)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards cable and the three bytes unchanged.
            __this.OnMidiMiscellaneousFunctionCodes(sender, cable, byte1, byte2, byte3);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiMiscellaneousFunctionCodes' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiMiscellaneousFunctionCodes(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int byte1, int byte2, int byte3)
        {
            // Signature ;IIII)V, so five argument slots.
            const string __id = "onMidiMiscellaneousFunctionCodes.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots, in the same layout as the cable events call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (byte1);
                __args [3] = new JniArgumentValue (byte2);
                // byte3 is the final Java parameter, in slot 4.
                __args [4] = new JniArgumentValue (byte3);
                // Dispatches to Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for the four-int overload of onMidiNRPNReceived: cable, channel, function and
        /// value.
        /// </summary>
        static Delegate GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Created once for the IIII overload only. The IIIII overload has its own field and
            // connector.
            if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for the single-value NRPN callback.
        /// </summary>
        static void n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int function, int value)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes the one value form to the virtual method.
            __this.OnMidiNRPNReceived(sender, cable, channel, function, value);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiNRPNReceived' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiNRPNReceived(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int function, int value)
        {
            // The signature ending in IIII)V selects the single-value Java overload.
            const string __id = "onMidiNRPNReceived.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots for sender and four ints.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                __args [3] = new JniArgumentValue (function);
                // value fills slot 4, the last parameter of this overload.
                __args [4] = new JniArgumentValue (value);
                // Calls the four-int Java overload.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for the five-int Java onMidiNRPNReceived overload. The managed method is named
        /// onMidiNRPNReceivedMSBLSB because the two Java overloads share one name. Register's third
        /// argument must match this method name exactly, including its lowercase start.
        /// </summary>
        static Delegate GetonMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler()
        {
            // Uses the IIIII field, so this delegate never replaces the one for the four-int
            // overload.
            if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
                cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_onMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
            return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        }

        /// <summary>
        /// Native entry for the two-part NRPN value. valueMSB and valueLSB arrive as separate ints
        /// and are not combined here.
        /// </summary>
        static void n_onMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int function, int valueMSB, int valueLSB)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the sender without owning it.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the managed method that stands for the Java overload with six parameters.
            __this.onMidiNRPNReceivedMSBLSB(sender, cable, channel, function, valueMSB, valueLSB);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiNRPNReceived' and count(parameter)=6 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
        [Register("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetonMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler")]
        public virtual unsafe void onMidiNRPNReceivedMSBLSB(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int function, int valueMSB, int valueLSB)
        {
            // The Java name stays onMidiNRPNReceived. Only the IIIII signature tells this key
            // apart from the four-int overload's key.
            const string __id = "onMidiNRPNReceived.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V";
            try
            {
                // Six slots: sender, cable, channel, function, valueMSB, valueLSB.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                __args [3] = new JniArgumentValue (function);
                // valueMSB goes in slot 4 and valueLSB in slot 5, in the Java parameter order.
                __args [4] = new JniArgumentValue (valueMSB);
                __args [5] = new JniArgumentValue (valueLSB);
                // Reaches the six-parameter Java overload.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive until the call returns.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiNoteOff: cable, channel, note and velocity.
        /// </summary>
        static Delegate GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Created on first request.
            if (cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for note off callbacks.
        /// </summary>
        static void n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int note, int velocity)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped from the call-frame reference.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards note and velocity after cable and channel.
            __this.OnMidiNoteOff(sender, cable, channel, note, velocity);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiNoteOff' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiNoteOff(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int note, int velocity)
        {
            // Key for the five-parameter onMidiNoteOff.
            const string __id = "onMidiNoteOff.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots, ordered as in the Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                __args [3] = new JniArgumentValue (note);
                // Velocity is last, in slot 4.
                __args [4] = new JniArgumentValue (velocity);
                // Calls Java onMidiNoteOff.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiNoteOn, with the same parameter layout as note off.
        /// </summary>
        static Delegate GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Lazily created and cached.
            if (cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for note on callbacks.
        /// </summary>
        static void n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int note, int velocity)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes cable, channel, note and velocity to the virtual method.
            __this.OnMidiNoteOn(sender, cable, channel, note, velocity);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiNoteOn' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiNoteOn(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int note, int velocity)
        {
            // Key for the five-parameter onMidiNoteOn.
            const string __id = "onMidiNoteOn.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots: sender, cable, channel, note, velocity.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                // note is in slot 3, just before velocity.
                __args [3] = new JniArgumentValue (note);
                __args [4] = new JniArgumentValue (velocity);
                // Dispatches to Java onMidiNoteOn.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiOutputDeviceAttached; the delegate takes this and the output device
        /// reference.
        /// </summary>
        static Delegate GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler()
        {
            // Built once.
            if (cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
                cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
            return cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
        }

        /// <summary>
        /// Native entry for output device attach on overriding subclasses.
        /// </summary>
        static void n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_midiOutputDevice)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the output device reference without owning it.
            global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice>(native_midiOutputDevice, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable attach method.
            __this.OnMidiOutputDeviceAttached(midiOutputDevice);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiOutputDeviceAttached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiOutputDevice']]"
        [Register("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler")]
        public virtual unsafe void OnMidiOutputDeviceAttached(global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice)
        {
            // Key with a single MidiOutputDevice parameter.
            const string __id = "onMidiOutputDeviceAttached.(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null output device becomes a null reference.
                __args [0] = new JniArgumentValue ((midiOutputDevice == null) ? IntPtr.Zero : midiOutputDevice.Handle);
                // Forwards to Java onMidiOutputDeviceAttached.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Device wrapper held until Java returns.
                global::System.GC.KeepAlive (midiOutputDevice);
            }
        }

        /// <summary>
        /// Connector for onMidiOutputDeviceDetached.
        /// </summary>
        static Delegate GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler()
        {
            // Cached after creation.
            if (cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
                cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
            return cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
        }

        /// <summary>
        /// Native entry for output device detach.
        /// </summary>
        static void n_OnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_midiOutputDevice)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Output device wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice>(native_midiOutputDevice, JniHandleOwnership.DoNotTransfer);
            // Runs the C# override or the base detach method.
            __this.OnMidiOutputDeviceDetached(midiOutputDevice);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiOutputDeviceDetached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiOutputDevice']]"
        [Register("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler")]
        public virtual unsafe void OnMidiOutputDeviceDetached(global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice)
        {
            // Key for the output detach method.
            const string __id = "onMidiOutputDeviceDetached.(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Maps null to IntPtr.Zero.
                __args [0] = new JniArgumentValue ((midiOutputDevice == null) ? IntPtr.Zero : midiOutputDevice.Handle);
                // Calls Java with the subclass-aware dispatch.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps the output device wrapper alive.
                global::System.GC.KeepAlive (midiOutputDevice);
            }
        }

        /// <summary>
        /// Connector for onMidiPitchWheel: cable, channel and amount as ints.
        /// </summary>
        static Delegate GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler()
        {
            // One delegate, created on demand.
            if (cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
                cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
            return cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        }

        /// <summary>
        /// Native entry for pitch wheel callbacks. amount arrives as the Java int value, unchanged.
        /// </summary>
        static void n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int amount)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards the three ints to the virtual method.
            __this.OnMidiPitchWheel(sender, cable, channel, amount);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiPitchWheel' and count(parameter)=4 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register("onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler")]
        public virtual unsafe void OnMidiPitchWheel(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int amount)
        {
            // Signature ;III)V, so four slots.
            const string __id = "onMidiPitchWheel.(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V";
            try
            {
                // Four slots: sender, cable, channel, amount.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                // amount is in slot 3, the last parameter.
                __args [3] = new JniArgumentValue (amount);
                // Dispatches into Java onMidiPitchWheel.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiPolyphonicAftertouch: cable, channel, note and pressure.
        /// </summary>
        static Delegate GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Lazily created.
            if (cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for polyphonic aftertouch.
        /// </summary>
        static void n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int note, int pressure)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards note and pressure after cable and channel.
            __this.OnMidiPolyphonicAftertouch(sender, cable, channel, note, pressure);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiPolyphonicAftertouch' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiPolyphonicAftertouch(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int note, int pressure)
        {
            // Key for the five-parameter polyphonic aftertouch method.
            const string __id = "onMidiPolyphonicAftertouch.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots, in Java parameter order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                __args [3] = new JniArgumentValue (note);
                // pressure in slot 4.
                __args [4] = new JniArgumentValue (pressure);
                // Calls Java onMidiPolyphonicAftertouch.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiProgramChange: cable, channel and program.
        /// </summary>
        static Delegate GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler()
        {
            // Built once and reused.
            if (cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
                cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
            return cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        }

        /// <summary>
        /// Native entry for program change callbacks.
        /// </summary>
        static void n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int program)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped from a frame-owned reference.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes the program value to the virtual method.
            __this.OnMidiProgramChange(sender, cable, channel, program);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiProgramChange' and count(parameter)=4 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register("onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler")]
        public virtual unsafe void OnMidiProgramChange(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int program)
        {
            // Signature with one object and three ints.
            const string __id = "onMidiProgramChange.(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V";
            try
            {
                // Four slots: sender, cable, channel, program.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                // program in slot 3.
                __args [3] = new JniArgumentValue (program);
                // Dispatches to Java onMidiProgramChange.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for the four-int onMidiRPNReceived overload: cable, channel, function and
        /// value.
        /// </summary>
        static Delegate GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler()
        {
            // Uses the IIII field, which is separate from the two-part RPN overload's field.
            if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Native entry for the single-value RPN callback.
        /// </summary>
        static void n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int function, int value)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards the one-value RPN form.
            __this.OnMidiRPNReceived(sender, cable, channel, function, value);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiRPNReceived' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
        public virtual unsafe void OnMidiRPNReceived(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int function, int value)
        {
            // The IIII)V ending selects the single-value Java overload.
            const string __id = "onMidiRPNReceived.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";
            try
            {
                // Five slots for sender and four ints.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                __args [3] = new JniArgumentValue (function);
                // value fills slot 4.
                __args [4] = new JniArgumentValue (value);
                // Calls the four-int Java overload.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held until the call ends.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for the five-int onMidiRPNReceived overload, exposed as
        /// onMidiRPNReceivedMSBLSB. Its name must stay in step with the third argument of that
        /// method's Register attribute.
        /// </summary>
        static Delegate GetonMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler()
        {
            // Writes the IIIII field, which is separate from the four-int overload's field.
            if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
                cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_onMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
            return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        }

        /// <summary>
        /// Native entry for the two-part RPN value. valueMSB and valueLSB are passed through
        /// separately.
        /// </summary>
        static void n_onMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int channel, int function, int valueMSB, int valueLSB)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the managed method for the six-parameter Java overload.
            __this.onMidiRPNReceivedMSBLSB(sender, cable, channel, function, valueMSB, valueLSB);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiRPNReceived' and count(parameter)=6 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
        [Register("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetonMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler")]
        public virtual unsafe void onMidiRPNReceivedMSBLSB(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int channel, int function, int valueMSB, int valueLSB)
        {
            // Same Java name as the four-int overload; the IIIII signature chooses this one.
            const string __id = "onMidiRPNReceived.(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V";
            try
            {
                // Six slots: sender, cable, channel, function, valueMSB, valueLSB.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (channel);
                __args [3] = new JniArgumentValue (function);
                // valueMSB in slot 4, followed by valueLSB in slot 5.
                __args [4] = new JniArgumentValue (valueMSB);
                __args [5] = new JniArgumentValue (valueLSB);
                // Reaches the six-parameter Java overload.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiReset, which carries only the sender and the cable.
        /// </summary>
        static Delegate GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Lazily created.
            if (cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for reset callbacks.
        /// </summary>
        static void n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable reset method.
            __this.OnMidiReset(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiReset' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiReset(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // Key with sender and cable, giving two slots.
            const string __id = "onMidiReset.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                // Two slots.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // Dispatches to Java onMidiReset.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiSingleByte: cable and one byte value as an int.
        /// </summary>
        static Delegate GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler()
        {
            // Created once.
            if (cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Native entry for single byte callbacks.
        /// </summary>
        static void n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int byte1)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes the single byte value on unchanged.
            __this.OnMidiSingleByte(sender, cable, byte1);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiSingleByte' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
        public virtual unsafe void OnMidiSingleByte(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int byte1)
        {
            // Signature ;II)V: one object and two ints, so three slots.
            const string __id = "onMidiSingleByte.(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V";
            try
            {
                // Three slots: sender, cable, byte1.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // byte1 is sent as an int with no masking.
                __args [2] = new JniArgumentValue (byte1);
                // Calls Java onMidiSingleByte.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiSongPositionPointer: cable and position.
        /// </summary>
        static Delegate GetOnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler()
        {
            // Cached after first creation.
            if (cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Native entry for song position callbacks. position arrives as one int, not as separate
        /// bytes.
        /// </summary>
        static void n_OnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int position)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Forwards the position to the virtual method.
            __this.OnMidiSongPositionPointer(sender, cable, position);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiSongPositionPointer' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onMidiSongPositionPointer", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
        public virtual unsafe void OnMidiSongPositionPointer(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int position)
        {
            // Key for the three-parameter song position method.
            const string __id = "onMidiSongPositionPointer.(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V";
            try
            {
                // Three slots: sender, cable, position.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (position);
                // Dispatches into Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiSongSelect: cable and song.
        /// </summary>
        static Delegate GetOnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler()
        {
            // Lazily created.
            if (cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Native entry for song select callbacks.
        /// </summary>
        static void n_OnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int song)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes the song value on.
            __this.OnMidiSongSelect(sender, cable, song);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiSongSelect' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onMidiSongSelect", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
        public virtual unsafe void OnMidiSongSelect(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int song)
        {
            // Signature with one object and two ints.
            const string __id = "onMidiSongSelect.(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V";
            try
            {
                // Three slots: sender, cable, song.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (song);
                // Calls Java onMidiSongSelect.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiStart, which carries the sender and the cable.
        /// </summary>
        static Delegate GetOnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Built once.
            if (cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for start callbacks.
        /// </summary>
        static void n_OnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable start method.
            __this.OnMidiStart(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiStart' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiStart", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiStart(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // Two-slot key.
            const string __id = "onMidiStart.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                // Sender and cable slots.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // Dispatches to Java onMidiStart.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiStop, with the same shape as start.
        /// </summary>
        static Delegate GetOnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Cached on first use.
            if (cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for stop callbacks.
        /// </summary>
        static void n_OnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable stop method.
            __this.OnMidiStop(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiStop' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiStop", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiStop(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // Key with sender and cable.
            const string __id = "onMidiStop.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                // Two slots.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // Dispatches to Java onMidiStop.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiSystemCommonMessage. The byte[] parameter arrives as a raw JNI array
        /// reference, the last IntPtr in the delegate type.
        /// </summary>
        static Delegate GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler()
        {
            // Created once, then reused.
            if (cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
                cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
            return cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        }

        /// <summary>
        /// Native entry for system common messages. The byte array has to be copied into managed
        /// memory before C# code can read it.
        /// </summary>
        static void n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, IntPtr native_bytes)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Copies the Java byte[] into a new managed array. The override works on this copy,
            // not on Java memory, and the Java array reference is not taken over.
            byte[] bytes = (byte[]) global::Android.Runtime.JNIEnv.GetArray(native_bytes, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // Runs the override with the copied bytes.
            __this.OnMidiSystemCommonMessage(sender, cable, bytes);
            // Any change the override made to the copy is written back into the Java array, so the
            // Java caller sees it. For example, if the override sets bytes[0], Java's array holds
            // that value afterwards. The step is skipped when no managed array was produced.
            if (bytes != null)
                global::Android.Runtime.JNIEnv.CopyArray(bytes, native_bytes);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiSystemCommonMessage' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
        [Register("onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler")]
        public virtual unsafe void OnMidiSystemCommonMessage(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, byte[] bytes)
        {
            // Makes a Java byte[] copy of the managed array before the call; Java receives this
            // copy, not the managed array.
            IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray(bytes);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // Slot 0 is the sender reference, or null.
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // Slot 2 holds the JNI reference to the Java copy of the bytes.
                __args [2] = new JniArgumentValue (native_bytes);
                // The key is written inline here rather than held in a const, but it has the same
                // "name.signature" form; [B is the byte array parameter.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onMidiSystemCommonMessage.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", this, __args);
            }
            finally
            {
                // Only when a managed array was given: Java-side changes are copied back into it,
                // and then the local reference made for the call is deleted, because no wrapper
                // owns it.
                if (bytes != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_bytes, bytes);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_bytes);
                }
                // Sender kept alive until Java is done.
                global::System.GC.KeepAlive (sender);
                // The managed byte array is also kept alive, since its contents were copied to and
                // from Java around the call.
                global::System.GC.KeepAlive (bytes);
            }
        }

        /// <summary>
        /// Connector for onMidiSystemExclusive. Like the system common message connector, its last
        /// JNI argument is a byte array reference.
        /// </summary>
        static Delegate GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler()
        {
            // Lazily created and cached.
            if (cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
                cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
            return cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        }

        /// <summary>
        /// Native entry for system exclusive data. The payload is copied into managed memory first.
        /// </summary>
        static void n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, IntPtr native_systemExclusive)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Creates the managed copy of the Java byte array, of the same length and with the
            // same contents.
            byte[] systemExclusive = (byte[]) global::Android.Runtime.JNIEnv.GetArray(native_systemExclusive, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // Hands the copy to the virtual method.
            __this.OnMidiSystemExclusive(sender, cable, systemExclusive);
            // Writes any changes back into the Java array so the Java caller sees what the
            // override did. Skipped when there was no managed copy.
            if (systemExclusive != null)
                global::Android.Runtime.JNIEnv.CopyArray(systemExclusive, native_systemExclusive);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiSystemExclusive' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
        [Register("onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler")]
        public virtual unsafe void OnMidiSystemExclusive(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, byte[] systemExclusive)
        {
            // Creates the Java array copy that Java will receive.
            IntPtr native_systemExclusive = global::Android.Runtime.JNIEnv.NewArray(systemExclusive);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // Sender reference, or null.
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // The Java array reference goes in the last slot, matching the [B parameter.
                __args [2] = new JniArgumentValue (native_systemExclusive);
                // Calls Java onMidiSystemExclusive with an inline key.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onMidiSystemExclusive.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", this, __args);
            }
            finally
            {
                // With a managed array present, Java-side edits are copied back and the call's
                // local array reference is freed.
                if (systemExclusive != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_systemExclusive, systemExclusive);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_systemExclusive);
                }
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
                // Managed payload kept alive until the copy back has finished.
                global::System.GC.KeepAlive (systemExclusive);
            }
        }

        /// <summary>
        /// Connector for onMidiTimeCodeQuarterFrame: cable and timing.
        /// </summary>
        static Delegate GetOnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler()
        {
            // Created on first request.
            if (cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Native entry for quarter frame callbacks. timing arrives as one int.
        /// </summary>
        static void n_OnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable, int timing)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Passes the timing value on.
            __this.OnMidiTimeCodeQuarterFrame(sender, cable, timing);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiTimeCodeQuarterFrame' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onMidiTimeCodeQuarterFrame", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
        public virtual unsafe void OnMidiTimeCodeQuarterFrame(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable, int timing)
        {
            // Signature with one object and two ints.
            const string __id = "onMidiTimeCodeQuarterFrame.(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V";
            try
            {
                // Three slots: sender, cable, timing.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                __args [2] = new JniArgumentValue (timing);
                // Dispatches to Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiTimingClock, which carries the sender and the cable.
        /// </summary>
        static Delegate GetOnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Built once.
            if (cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for timing clock callbacks.
        /// </summary>
        static void n_OnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapped without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable timing clock method.
            __this.OnMidiTimingClock(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiTimingClock' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiTimingClock", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiTimingClock(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // Two-slot key.
            const string __id = "onMidiTimingClock.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                // Sender and cable slots.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // Calls Java onMidiTimingClock.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender held through the call.
                global::System.GC.KeepAlive (sender);
            }
        }

        /// <summary>
        /// Connector for onMidiTuneRequest, with the same sender-and-cable shape.
        /// </summary>
        static Delegate GetOnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler()
        {
            // Lazily created.
            if (cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Native entry for tune request callbacks.
        /// </summary>
        static void n_OnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I(IntPtr jnienv, IntPtr native__this, IntPtr native_sender, int cable)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Sender wrapper without ownership.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>(native_sender, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable tune request method.
            __this.OnMidiTuneRequest(sender, cable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='onMidiTuneRequest' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
        [Register("onMidiTuneRequest", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
        public virtual unsafe void OnMidiTuneRequest(global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice sender, int cable)
        {
            // Key with sender and cable.
            const string __id = "onMidiTuneRequest.(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V";
            try
            {
                // Two slots.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
                __args [1] = new JniArgumentValue (cable);
                // Dispatches to Java onMidiTuneRequest.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Sender kept alive.
                global::System.GC.KeepAlive (sender);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='resumeMidiDevices' and count(parameter)=0]"
        [Register("resumeMidiDevices", "()V", "")]
        public unsafe void ResumeMidiDevices()
        {
            // Java resumeMidiDevices takes no arguments and returns nothing. The method has no
            // connector and is not virtual, so C# subclasses cannot override it.
            const string __id = "resumeMidiDevices.()V";
            try
            {

                // The nonvirtual call always runs DeviceWatcher's own Java method, even on
                // subclass instances. null is passed because there are no arguments.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Connector for setEventHandler. The delegate receives the handler as a raw JNI reference.
        /// </summary>
        static Delegate GetSetEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_Handler()
        {
            // Created once and cached.
            if (cb_setEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_ == null)
                cb_setEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_);
            return cb_setEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_;
        }

        /// <summary>
        /// Native entry used when a C# subclass overrides SetEventHandler and Java calls it.
        /// </summary>
        static void n_SetEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_(IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
        {
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.IDeviceWatcherEventHandler handler = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler>(native_handler, JniHandleOwnership.DoNotTransfer);
            // Calls the overridable setter with the wrapped handler.
            __this.SetEventHandler(handler);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='setEventHandler' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.DeviceWatcherEventHandler']]"
        [Register("setEventHandler", "(Ljp/valtelio/driver/DeviceWatcherEventHandler;)V", "GetSetEventHandler_Ljp_valtelio_driver_DeviceWatcherEventHandler_Handler")]
        public virtual unsafe void SetEventHandler(global::JP.Valtelio.Driver.IDeviceWatcherEventHandler handler)
        {
            // Key whose parameter is the Java DeviceWatcherEventHandler interface.
            const string __id = "setEventHandler.(Ljp/valtelio/driver/DeviceWatcherEventHandler;)V";
            try
            {
                // One slot, for the handler.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The cast needs the handler to be a Java.Lang.Object. An implementation that does
                // not derive from it throws InvalidCastException here, before Java is reached. A
                // null handler is passed as a null reference.
                __args [0] = new JniArgumentValue ((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handler).Handle);
                // Virtual or nonvirtual dispatch depending on whether this is a subclass, so a
                // base call from an override reaches Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
            finally
            {
                // Keeps the handler wrapper alive until Java has taken the reference.
                global::System.GC.KeepAlive (handler);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='suspendMidiDevices' and count(parameter)=0]"
        [Register("suspendMidiDevices", "()V", "")]
        public unsafe void SuspendMidiDevices()
        {
            // Java suspendMidiDevices, with no arguments and no result. Like resume, it has no
            // connector and is not virtual.
            const string __id = "suspendMidiDevices.()V";
            try
            {

                // Always calls DeviceWatcher's own Java implementation by a nonvirtual call, with
                // no argument array.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Connector for unsetEventHandler; the delegate takes only the environment and this.
        /// </summary>
        static Delegate GetUnsetEventHandlerHandler()
        {
            // Built once on demand.
            if (cb_unsetEventHandler == null)
                cb_unsetEventHandler = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_UnsetEventHandler);
            return cb_unsetEventHandler;
        }

        /// <summary>
        /// Native entry used when a C# subclass overrides UnsetEventHandler.
        /// </summary>
        static void n_UnsetEventHandler(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer from the frame-owned this reference.
            global::JP.Valtelio.Driver.DeviceWatcher __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.DeviceWatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs the C# override or the base implementation.
            __this.UnsetEventHandler();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/class[@name='DeviceWatcher']/method[@name='unsetEventHandler' and count(parameter)=0]"
        [Register("unsetEventHandler", "()V", "GetUnsetEventHandlerHandler")]
        public virtual unsafe void UnsetEventHandler()
        {
            // Key for the Java method that takes no arguments and returns nothing.
            const string __id = "unsetEventHandler.()V";
            try
            {

                // Passes no arguments. For subclasses the call is nonvirtual, so
                // base.UnsetEventHandler reaches Java instead of recursing.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }
    }
}
