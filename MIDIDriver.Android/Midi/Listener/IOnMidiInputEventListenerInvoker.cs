/*
 * Lets managed code hold and call a Java object that implements the jp.valtelio listener
 * interface, and gives Java a way to call into managed implementations of that interface. The
 * constructor first checks the handle's Java type, then keeps a global reference to the object's
 * runtime class. Every outgoing method looks up its Java method ID against that class once and
 * caches it per instance. It then packs the device handle and its int or byte-array arguments into
 * a stack-allocated JValue block and invokes the void Java method. Incoming calls take the
 * opposite path: a static n_ method turns the raw JNI handles back into managed objects without
 * taking ownership and forwards to the matching interface method, reached through a delegate
 * created once per event. Dispose releases the cached class reference before the base object
 * releases its own handle.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace JP.Valtelio.Driver.Midi.Listener
{
    /// <summary>
    /// Binds this class to the Java interface name
    /// jp/valtelio/driver/midi/listener/OnMidiInputEventListener. DoNotGenerateAcw=true keeps the
    /// build from creating a Java callable wrapper class for it, so an instance only wraps a Java
    /// object that already exists.
    /// </summary>
    [Register ("jp/valtelio/driver/midi/listener/OnMidiInputEventListener", DoNotGenerateAcw=true)]
    internal class IOnMidiInputEventListenerInvoker : global::Java.Lang.Object, IOnMidiInputEventListener
    {

        /// <summary>
        /// Shared by every instance: it names the Java interface in JNI form and ties it to this
        /// managed type. Both JniPeerMembers and java_class_ref read from it, so this JNI name has
        /// to stay in step with the Register attribute and with the type named in Validate's error
        /// message.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("jp/valtelio/driver/midi/listener/OnMidiInputEventListener", typeof (IOnMidiInputEventListenerInvoker));

        /// <summary>
        /// Hands the shared member table to the Java.Lang.Object base, so the base's peer
        /// bookkeeping treats this object as the listener interface rather than as a plain Java
        /// object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Handle of the interface's own class, not of the wrapped object's class, which is what
        /// Validate's instanceof test needs. It is read through _members on each use rather than
        /// stored in a field.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the wrapped object's concrete runtime class, taken in the constructor, to the
        /// base class instead of the interface class. After Dispose it returns IntPtr.Zero.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Pairs with ThresholdClass: it returns the managed type the shared member table was built
        /// for, which is this invoker type.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global JNI reference to the wrapped object's runtime class, owned by this instance. It
        /// is set once in the constructor and used by every outgoing method to look up its method
        /// ID, then deleted and zeroed in Dispose, so outgoing calls need an instance that has not
        /// been disposed.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Hides the inherited static GetObject so callers get the result typed as the listener
        /// interface. The transfer argument decides whether the reference behind handle passes to
        /// the returned wrapper or stays with the caller.
        /// </summary>
        public static new IOnMidiInputEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument of the base constructor call, so a handle whose Java object does
        /// not implement the listener interface is rejected before any wrapper state exists. On
        /// success it returns the same handle untouched.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // The exception message puts the object's actual Java class next to the expected
            // interface name, so a wrong handle shows up as an InvalidCastException from this
            // constructor instead of a failed method lookup later.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "jp.valtelio.driver.midi.listener.OnMidiInputEventListener"));
            return handle;
        }

        /// <summary>
        /// Does not look at the disposing flag, so the class reference is released on explicit
        /// Dispose and on finalization alike.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The guard and the zeroing that follows let a second Dispose skip the delete, so the
            // same global reference is never released twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            // The base call comes last, after this class's own JNI reference has been cleaned up,
            // and lets the base release the wrapped object's handle.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Once Validate has passed, the base takes the handle according to transfer, and the body
        /// then caches the object's class for later method lookups.
        /// </summary>
        public IOnMidiInputEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Asks JNI for the runtime class of the object just wrapped; the result is a local
            // reference, valid only within the current JNI frame.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            // Promoting the class to a global reference lets class_ref outlive this constructor
            // call and stay usable in later calls on any thread.
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            // Once the global reference exists, the local one is no longer needed. Deleting it
            // keeps repeated construction from filling the JNI local reference table.
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Builds on first use, and reuses afterwards, the delegate through which Java reaches
        /// n_OnMidiActiveSensing. The cast fixes its shape to JNI's calling order: environment,
        /// this, device handle and one int, matching the descriptor (MidiInputDevice;I)V.
        /// </summary>
        private static Delegate GetOnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            // Creating the delegate only when the field is still null means one delegate serves
            // every instance. Holding it in a static field keeps it reachable, so the garbage
            // collector does not reclaim it while it is in use.
            if (cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Entry point for calls coming from Java: jnienv and native__this identify the JNI
        /// environment and the Java object, native_p0 is the device as a raw reference, and p1 is
        /// passed on unchanged.
        /// </summary>
        static void n_OnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            // Finds or creates the managed object for the Java this, typed as the listener
            // interface. DoNotTransfer leaves the reference owned by the JNI caller, so the
            // wrapper never deletes it.
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null device from Java arrives as IntPtr.Zero and reaches the listener as a null
            // MidiInputDevice; as with this, the device reference stays owned by the caller.
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiActiveSensing (p0, p1);
        }

#pragma warning disable 0169
        /// <summary>
        /// Static cache for the delegate built above. It is null until the handler is first
        /// requested and is never replaced afterwards.
        /// </summary>
        static Delegate cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the Java method ID, IntPtr.Zero until the first outgoing call.
        /// Each instance looks the ID up once, against its own class_ref.
        /// </summary>
        IntPtr id_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Calls the wrapped Java object's onMidiActiveSensing with the device and one int.
        /// OnMidiActiveSensing(device, 7) builds the argument block {device handle, 7}; with a null
        /// device the first slot is IntPtr.Zero and Java receives null.
        /// </summary>
        public unsafe void OnMidiActiveSensing (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            // The lookup runs only while the cache is still zero. Name and descriptor must match
            // the Java method exactly, otherwise the lookup fails instead of yielding an ID.
            if (id_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiActiveSensing", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            // One slot per Java parameter, in descriptor order. stackalloc keeps the block off the
            // heap and frees it on return, which works because JNI reads the block only during the
            // call.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            // CallVoidMethod dispatches virtually on the wrapped object, so the object's own
            // implementation of the interface method runs. Nothing comes back because the
            // descriptor ends in V.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

        /// <summary>
        /// Same create-once, static delegate pattern, here for the descriptor
        /// (MidiInputDevice;IIII)V, so the Action carries three IntPtr values followed by four
        /// ints.
        /// </summary>
        private static Delegate GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Converts this and the device from raw handles without taking ownership, then hands the
        /// four ints to the listener in the order JNI delivered them.
        /// </summary>
        static void n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiCableEvents (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        /// <summary>
        /// Method ID for onMidiCableEvents on this instance's class, filled by the first call of
        /// the method below.
        /// </summary>
        IntPtr id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// Uses five JValue slots: the device handle, then p1 to p4. OnMidiCableEvents(device, 0,
        /// 1, 2, 3) sends {device handle, 0, 1, 2, 3} to the Java method with descriptor
        /// (MidiInputDevice;IIII)V.
        /// </summary>
        public unsafe void OnMidiCableEvents (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate over n_OnMidiChannelAftertouch. Three ints follow the three handles, matching
        /// descriptor (MidiInputDevice;III)V.
        /// </summary>
        private static Delegate GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
        {
            if (cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
                cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
            return cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        }

        /// <summary>
        /// Forwards the device plus three ints to the managed listener; the Java references stay
        /// owned by the JNI caller.
        /// </summary>
        static void n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiChannelAftertouch (p0, p1, p2, p3);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning restore 0169

        IntPtr id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        /// <summary>
        /// Packs four slots: device handle, p1, p2, p3. Every int slot has the same type, so a
        /// swapped order would not fail at the JNI level; the slot order has to be kept in step
        /// with the Java parameter order.
        /// </summary>
        public unsafe void OnMidiChannelAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
        {
            if (id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == IntPtr.Zero)
                id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNIEnv.GetMethodID (class_ref, "onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V");
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III, __args);
        }

        /// <summary>
        /// Delegate for the one-int callback onMidiContinue. Its Action shape is the same as the
        /// other (MidiInputDevice;I)V handlers; only the target method differs.
        /// </summary>
        private static Delegate GetOnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            if (cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Forwards the device and its single int to OnMidiContinue on the managed listener,
        /// without deleting either Java reference.
        /// </summary>
        static void n_OnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiContinue (p0, p1);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        IntPtr id_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Two slots, device handle and p1. A null device goes to Java as null, just as in the
        /// other outgoing methods.
        /// </summary>
        public unsafe void OnMidiContinue (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            if (id_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiContinue", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

        /// <summary>
        /// Delegate for onMidiControlChange, four ints after the device handle, created on first
        /// request and reused after that.
        /// </summary>
        private static Delegate GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Looks up the managed listener behind the Java this and forwards the device and p1 to p4
        /// unchanged.
        /// </summary>
        static void n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiControlChange (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        IntPtr id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// OnMidiControlChange(device, 1, 2, 3, 4) fills five slots as {device handle, 1, 2, 3, 4}
        /// and invokes onMidiControlChange once the method ID is cached.
        /// </summary>
        public unsafe void OnMidiControlChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            // The descriptor string here is the only thing that selects the Java method. Changing
            // the Java parameter list requires changing it, together with the slot count and the
            // delegate's Action shape.
            if (id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for onMidiMiscellaneousFunctionCodes, whose Action shape (three handles, four
        /// ints) matches the other four-int callbacks.
        /// </summary>
        private static Delegate GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Passes the device and four ints through to the managed OnMidiMiscellaneousFunctionCodes
        /// without changing any value.
        /// </summary>
        static void n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiMiscellaneousFunctionCodes (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for onMidiMiscellaneousFunctionCodes, zero until the method below runs for the
        /// first time on this instance.
        /// </summary>
        IntPtr id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// Sends the device and p1 to p4 as five JValue slots to the Java method with descriptor
        /// (MidiInputDevice;IIII)V.
        /// </summary>
        public unsafe void OnMidiMiscellaneousFunctionCodes (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for the four-int form of onMidiNRPNReceived. The five-int overload further down
        /// has its own handler and its own cache field.
        /// </summary>
        private static Delegate GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Forwards the device and four ints to OnMidiNRPNReceived on the managed listener.
        /// </summary>
        static void n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiNRPNReceived (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        /// <summary>
        /// Holds the method ID for the four-int overload only. The five-int overload resolves to a
        /// different ID, so the two fields must not be shared.
        /// </summary>
        IntPtr id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// OnMidiNRPNReceived(device, 1, 2, 3, 4) sends {device handle, 1, 2, 3, 4} and selects the
        /// overload whose descriptor ends in IIII)V.
        /// </summary>
        public unsafe void OnMidiNRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for the five-int overload of Java's onMidiNRPNReceived, exposed in managed code
        /// as onMidiNRPNReceivedMSBLSB. The Action has five ints after the three handles.
        /// </summary>
        private static Delegate GetonMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler ()
        {
            // The cache field's name carries the Java name onMidiNRPNReceived with an IIIII
            // suffix. That suffix is all that sets it apart from the four-int handler's field.
            if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
                cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_onMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
            return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        }

        /// <summary>
        /// Entry point for the five-int Java overload. It forwards device and p1 to p5 to the
        /// managed onMidiNRPNReceivedMSBLSB, keeping the JNI caller's references.
        /// </summary>
        static void n_onMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.onMidiNRPNReceivedMSBLSB (p0, p1, p2, p3, p4, p5);
        }

#pragma warning disable 0169
        /// <summary>
        /// Static delegate cache for the five-int overload, separate from the four-int cache above.
        /// </summary>
        static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the five-int onMidiNRPNReceived. It is looked up by descriptor, so it
        /// differs from the four-int overload's ID even though both share a Java name.
        /// </summary>
        IntPtr id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        /// <summary>
        /// Calls the Java method named onMidiNRPNReceived, not a Java method named after this
        /// managed one. onMidiNRPNReceivedMSBLSB(device, 1, 2, 3, 4, 5) sends six slots {device
        /// handle, 1, 2, 3, 4, 5}.
        /// </summary>
        public unsafe void onMidiNRPNReceivedMSBLSB (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
        {
            if (id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == IntPtr.Zero)
                id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNIEnv.GetMethodID (class_ref, "onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V");
            JValue* __args = stackalloc JValue [6];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            __args [5] = new JValue (p5);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII, __args);
        }

        /// <summary>
        /// Delegate for onMidiNoteOff; like the other four-int callbacks, it is built on first
        /// request and kept for every instance.
        /// </summary>
        private static Delegate GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Forwards the device and p1 to p4 to OnMidiNoteOff on the managed listener, in the order
        /// Java passed them.
        /// </summary>
        static void n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiNoteOff (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        IntPtr id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// Five slots: device handle and four ints. OnMidiNoteOff(device, 0, 0, 64, 0) sends
        /// {device handle, 0, 0, 64, 0} to onMidiNoteOff.
        /// </summary>
        public unsafe void OnMidiNoteOff (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for onMidiNoteOn, same four-int Action shape as onMidiNoteOff but bound to its
        /// own n_ method.
        /// </summary>
        private static Delegate GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Passes the device and four ints through to OnMidiNoteOn; no value is checked or changed
        /// on the way.
        /// </summary>
        static void n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiNoteOn (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        IntPtr id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// OnMidiNoteOn(device, 0, 0, 60, 100) fills {device handle, 0, 0, 60, 100} and calls the
        /// Java method with descriptor (MidiInputDevice;IIII)V.
        /// </summary>
        public unsafe void OnMidiNoteOn (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for onMidiPitchWheel with three ints after the device, matching descriptor
        /// (MidiInputDevice;III)V.
        /// </summary>
        private static Delegate GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
        {
            if (cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
                cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
            return cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        }

        /// <summary>
        /// Forwards the device and p1 to p3 to the managed OnMidiPitchWheel; each int reaches the
        /// listener exactly as JNI delivered it.
        /// </summary>
        static void n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiPitchWheel (p0, p1, p2, p3);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning restore 0169

        IntPtr id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        /// <summary>
        /// Four slots: device handle, p1, p2, p3. JValue carries each int as a Java int, so the
        /// full 32-bit value reaches Java without narrowing.
        /// </summary>
        public unsafe void OnMidiPitchWheel (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
        {
            if (id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == IntPtr.Zero)
                id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNIEnv.GetMethodID (class_ref, "onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V");
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III, __args);
        }

        /// <summary>
        /// Delegate for onMidiPolyphonicAftertouch with four ints, created once and kept in the
        /// static field below.
        /// </summary>
        private static Delegate GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Converts the Java this and device, then forwards p1 to p4 to OnMidiPolyphonicAftertouch.
        /// </summary>
        static void n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiPolyphonicAftertouch (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        IntPtr id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// Five slots, the device handle first, as in every outgoing method here. The ID is
        /// resolved from this instance's class_ref on the first call.
        /// </summary>
        public unsafe void OnMidiPolyphonicAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for onMidiProgramChange with three ints, the same Action shape as the pitch
        /// wheel and channel aftertouch handlers.
        /// </summary>
        private static Delegate GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
        {
            if (cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
                cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
            return cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        }

        /// <summary>
        /// Forwards the device and three ints to the managed OnMidiProgramChange.
        /// </summary>
        static void n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiProgramChange (p0, p1, p2, p3);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning restore 0169

        IntPtr id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
        /// <summary>
        /// OnMidiProgramChange(device, 0, 0, 5) sends {device handle, 0, 0, 5} in four slots to the
        /// Java method with descriptor (MidiInputDevice;III)V.
        /// </summary>
        public unsafe void OnMidiProgramChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
        {
            if (id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == IntPtr.Zero)
                id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNIEnv.GetMethodID (class_ref, "onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V");
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III, __args);
        }

        /// <summary>
        /// Delegate for the four-int form of onMidiRPNReceived. The five-int form has its own
        /// handler further down.
        /// </summary>
        private static Delegate GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
        {
            if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
                cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
            return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        }

        /// <summary>
        /// Forwards the device and four ints to OnMidiRPNReceived, keeping the JNI caller's
        /// references.
        /// </summary>
        static void n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiRPNReceived (p0, p1, p2, p3, p4);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning restore 0169

        IntPtr id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
        /// <summary>
        /// Selects the four-int overload through descriptor (MidiInputDevice;IIII)V and sends five
        /// slots: the device handle and p1 to p4.
        /// </summary>
        public unsafe void OnMidiRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
        {
            if (id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
                id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
        }

        /// <summary>
        /// Delegate for the five-int overload of Java's onMidiRPNReceived, surfaced in managed code
        /// as onMidiRPNReceivedMSBLSB, mirroring the NRPN pair above.
        /// </summary>
        private static Delegate GetonMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler ()
        {
            if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
                cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_onMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
            return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        }

        /// <summary>
        /// Entry point for the five-int overload; it forwards device and p1 to p5 to the managed
        /// onMidiRPNReceivedMSBLSB.
        /// </summary>
        static void n_onMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.onMidiRPNReceivedMSBLSB (p0, p1, p2, p3, p4, p5);
        }

#pragma warning disable 0169
        /// <summary>
        /// Static cache for the five-int RPN delegate. Only its IIIII suffix separates it from the
        /// four-int RPN cache.
        /// </summary>
        static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
#pragma warning restore 0169

        IntPtr id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
        /// <summary>
        /// Calls Java's onMidiRPNReceived with five ints. onMidiRPNReceivedMSBLSB(device, 1, 2, 3,
        /// 4, 5) fills six slots {device handle, 1, 2, 3, 4, 5}.
        /// </summary>
        public unsafe void onMidiRPNReceivedMSBLSB (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
        {
            // The IIIII descriptor picks the five-int overload; the four-int overload keeps its
            // own method ID in a separate field.
            if (id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == IntPtr.Zero)
                id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNIEnv.GetMethodID (class_ref, "onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V");
            JValue* __args = stackalloc JValue [6];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            __args [5] = new JValue (p5);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII, __args);
        }

        /// <summary>
        /// Delegate for onMidiReset, one int after the device, like the other transport and status
        /// callbacks.
        /// </summary>
        private static Delegate GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            if (cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Forwards the device and its single int to OnMidiReset on the managed listener.
        /// </summary>
        static void n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiReset (p0, p1);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        IntPtr id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Two slots, device handle and p1, sent to onMidiReset once its ID is cached on this
        /// instance.
        /// </summary>
        public unsafe void OnMidiReset (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            if (id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

        /// <summary>
        /// Delegate for onMidiSingleByte with two ints, matching descriptor (MidiInputDevice;II)V.
        /// </summary>
        private static Delegate GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
        {
            if (cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Forwards the device and p1, p2 to OnMidiSingleByte; the Java references remain owned by
        /// the JNI caller.
        /// </summary>
        static void n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiSingleByte (p0, p1, p2);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning restore 0169

        IntPtr id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        /// <summary>
        /// OnMidiSingleByte(device, 0, 248) fills three slots {device handle, 0, 248}. Each int is
        /// passed whole, so values above a byte's range are not cut down here.
        /// </summary>
        public unsafe void OnMidiSingleByte (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
        {
            if (id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == IntPtr.Zero)
                id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNIEnv.GetMethodID (class_ref, "onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II, __args);
        }

        /// <summary>
        /// Delegate for onMidiSongPositionPointer, two ints after the device, built on first
        /// request.
        /// </summary>
        private static Delegate GetOnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
        {
            if (cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Converts the Java this and device and forwards p1 and p2 to OnMidiSongPositionPointer.
        /// </summary>
        static void n_OnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiSongPositionPointer (p0, p1, p2);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning restore 0169

        IntPtr id_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        /// <summary>
        /// Three slots: device handle, p1, p2, sent with descriptor (MidiInputDevice;II)V.
        /// </summary>
        public unsafe void OnMidiSongPositionPointer (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
        {
            if (id_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == IntPtr.Zero)
                id_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNIEnv.GetMethodID (class_ref, "onMidiSongPositionPointer", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II, __args);
        }

        /// <summary>
        /// Delegate for onMidiSongSelect, the same two-int Action shape as onMidiSingleByte and
        /// onMidiSongPositionPointer.
        /// </summary>
        private static Delegate GetOnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
        {
            if (cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Forwards the device and two ints to OnMidiSongSelect on the managed listener.
        /// </summary>
        static void n_OnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiSongSelect (p0, p1, p2);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning restore 0169

        IntPtr id_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        /// <summary>
        /// OnMidiSongSelect(device, 0, 3) sends {device handle, 0, 3} to the Java onMidiSongSelect.
        /// </summary>
        public unsafe void OnMidiSongSelect (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
        {
            if (id_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == IntPtr.Zero)
                id_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNIEnv.GetMethodID (class_ref, "onMidiSongSelect", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II, __args);
        }

        /// <summary>
        /// Delegate for onMidiStart with a single int after the device.
        /// </summary>
        private static Delegate GetOnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            if (cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Passes the device and p1 through to OnMidiStart without ownership transfer.
        /// </summary>
        static void n_OnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiStart (p0, p1);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        IntPtr id_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Two slots, device handle and p1. The method ID lookup happens only on this instance's
        /// first call.
        /// </summary>
        public unsafe void OnMidiStart (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            if (id_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiStart", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

        /// <summary>
        /// Delegate for onMidiStop, one int after the device, kept in a static field for reuse.
        /// </summary>
        private static Delegate GetOnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            if (cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Forwards the device and its int to OnMidiStop on the managed listener.
        /// </summary>
        static void n_OnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiStop (p0, p1);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        IntPtr id_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Sends {device handle, p1} to onMidiStop; a null device reaches Java as null.
        /// </summary>
        public unsafe void OnMidiStop (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            if (id_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiStop", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

        /// <summary>
        /// Delegate for onMidiSystemCommonMessage, whose last Java parameter is a byte array. That
        /// array arrives as a raw reference, so the Action ends with an IntPtr rather than an int.
        /// </summary>
        private static Delegate GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler ()
        {
            if (cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
                cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
            return cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        }

        /// <summary>
        /// Entry point taking the device and the byte array as raw references plus one int. Unlike
        /// the int-only callbacks, it copies data in both directions around the listener call.
        /// </summary>
        static void n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte[] into a new managed array, and DoNotTransfer leaves
            // the Java array reference with the caller. The listener therefore works on a copy,
            // not on Java's storage.
            byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.OnMidiSystemCommonMessage (p0, p1, p2);
            // After the listener returns, writes any changes it made to the managed copy back into
            // the Java array, so the Java caller sees them. A null array skips the write-back.
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
#pragma warning restore 0169

        IntPtr id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        /// <summary>
        /// Sends a copy of p2 to Java and copies Java's version back afterwards. With p2 = {1, 2,
        /// 3}, if the Java side sets element 0 to 9, p2 reads {9, 2, 3} once the call returns.
        /// </summary>
        public unsafe void OnMidiSystemCommonMessage (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2)
        {
            if (id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == IntPtr.Zero)
                id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V");
            // NewArray creates a fresh Java byte[] holding a copy of p2 and returns a local
            // reference that this method must release.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            // The third slot carries the Java array reference, not the managed array, as
            // descriptor (MidiInputDevice;I[B)V requires.
            __args [2] = new JValue (native_p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB, __args);
            // Only when p2 was non-null is there a Java array to copy back from and a local
            // reference to delete.
            if (p2 != null) {
                JNIEnv.CopyArray (native_p2, p2);
                // Releasing the local reference after the copy stops repeated calls from building
                // up entries in the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Delegate for onMidiSystemExclusive, which like the system common callback ends in a
        /// byte-array reference.
        /// </summary>
        private static Delegate GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler ()
        {
            if (cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
                cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
            return cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        }

        /// <summary>
        /// Entry point for system exclusive data. It turns the device and array into managed
        /// objects, calls the listener, then syncs the array back to Java.
        /// </summary>
        static void n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Copies the incoming Java byte[] into a managed array. Its length equals the Java
            // array's length, so an empty Java array gives an empty managed one.
            byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.OnMidiSystemExclusive (p0, p1, p2);
            // Copies the listener's edits back into the Java array. With p2 null there is nothing
            // to copy, so the call is skipped.
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
#pragma warning restore 0169

        IntPtr id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
        /// <summary>
        /// Copies p2 into a new Java array, calls onMidiSystemExclusive, then copies any Java-side
        /// edits back into p2, so the caller's array reflects what Java left in it.
        /// </summary>
        public unsafe void OnMidiSystemExclusive (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2)
        {
            if (id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == IntPtr.Zero)
                id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V");
            // Creates the Java-side copy before the argument block is built, because the block
            // needs the new array's reference for its third slot.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (native_p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB, __args);
            if (p2 != null) {
                // Copies Java's array contents back into p2 before the local reference is deleted.
                // After the delete the Java array can no longer be read through native_p2.
                JNIEnv.CopyArray (native_p2, p2);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Delegate for onMidiTimeCodeQuarterFrame with two ints, descriptor (MidiInputDevice;II)V.
        /// </summary>
        private static Delegate GetOnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
        {
            if (cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
                cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
            return cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        }

        /// <summary>
        /// Forwards the device and p1, p2 to OnMidiTimeCodeQuarterFrame on the managed listener.
        /// </summary>
        static void n_OnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiTimeCodeQuarterFrame (p0, p1, p2);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning restore 0169

        IntPtr id_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
        /// <summary>
        /// OnMidiTimeCodeQuarterFrame(device, 0, 17) fills three slots {device handle, 0, 17} and
        /// invokes the Java method.
        /// </summary>
        public unsafe void OnMidiTimeCodeQuarterFrame (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
        {
            if (id_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == IntPtr.Zero)
                id_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNIEnv.GetMethodID (class_ref, "onMidiTimeCodeQuarterFrame", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II, __args);
        }

        /// <summary>
        /// Delegate for onMidiTimingClock, one int after the device. It is created once and kept
        /// for all instances.
        /// </summary>
        private static Delegate GetOnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            if (cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Forwards the device and its int to OnMidiTimingClock, with the Java references left to
        /// the caller.
        /// </summary>
        static void n_OnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiTimingClock (p0, p1);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        IntPtr id_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Two slots, device handle and p1. The argument block lives on the stack, so frequent
        /// calls add no heap allocations for it.
        /// </summary>
        public unsafe void OnMidiTimingClock (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            if (id_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiTimingClock", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

        /// <summary>
        /// Delegate for onMidiTuneRequest, one int after the device, following the same create-once
        /// pattern as every handler above.
        /// </summary>
        private static Delegate GetOnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
        {
            if (cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
                cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
            return cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        }

        /// <summary>
        /// Forwards the device and its int to OnMidiTuneRequest on the managed listener.
        /// </summary>
        static void n_OnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IOnMidiInputEventListener __this = global::Java.Lang.Object.GetObject<IOnMidiInputEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnMidiTuneRequest (p0, p1);
        }

#pragma warning disable 0169
        static Delegate cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning restore 0169

        IntPtr id_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
        /// <summary>
        /// Sends {device handle, p1} to onMidiTuneRequest. Like every outgoing method here, it
        /// relies on class_ref still being set, so it must not be called after Dispose.
        /// </summary>
        public unsafe void OnMidiTuneRequest (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
        {
            if (id_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
                id_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiTuneRequest", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            // Virtual dispatch on the wrapped object's handle, so the Java object's own
            // onMidiTuneRequest runs; the call returns nothing.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
        }

    }
}
