/*
 * Wraps a Java object that implements the attach-listener interface, so managed code can call it
 * and Java can reach managed implementations. Outward calls go through the three public methods.
 * Each looks up a JNI method ID on the wrapped object's class on first use, packs its one argument
 * as a JValue and calls the void Java method. Inward calls land in the static n_ methods, which
 * the Get...Handler methods wrap in cached delegates; these resolve the managed peer and argument
 * and forward to the interface method. The per-instance class_ref is taken in the constructor and
 * released in Dispose, and every method-ID lookup depends on it.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver.Midi.Listener {
	[Register ("jp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener", DoNotGenerateAcw=true)]
	internal class IOnMidiDeviceAttachedListenerInvoker : global::Java.Lang.Object, IOnMidiDeviceAttachedListener {

		/// <summary>
		/// Static description of the Java interface type, shared by every invoker instance.
		/// JniPeerMembers returns it, and java_class_ref reads the interface's class handle from
		/// it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("jp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener", typeof (IOnMidiDeviceAttachedListenerInvoker));

		/// <summary>
		/// Class handle of the interface itself, used only by Validate to test instances. Unlike
		/// class_ref, it is not the concrete class of a wrapped object, and Dispose does not
		/// release it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports this instance's class_ref, which reads IntPtr.Zero once Dispose has run;
		/// ThresholdType reports the invoker's managed peer type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped Java object, set in the
		/// constructor. All three outward method-ID lookups run against it, so they need a live,
		/// undisposed instance.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the wrapper typed as the listener interface;
		/// transfer states who owns handle afterwards.
		/// </summary>
		public static new IOnMidiDeviceAttachedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnMidiDeviceAttachedListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle. If the object does not implement the
		/// interface, an InvalidCastException names its actual class and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "jp.valtelio.driver.midi.listener.OnMidiDeviceAttachedListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose skips
		/// DeleteGlobalRef. The base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnMidiDeviceAttachedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current native
			// frame. It is promoted to a global reference for later calls, and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_OnDeviceAttached via JNINativeWrapper.CreateDelegate the first time it is asked.
		/// Later calls hand back the delegate cached in the static field.
		/// </summary>
		static Delegate GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			if (cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ == null)
				cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_);
			return cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
		}

		/// <summary>
		/// Java calling onDeviceAttached on a managed implementation arrives here. native__this and
		/// native_p0 are resolved to managed peers with DoNotTransfer, because those JNI references
		/// stay owned by the caller. A zero native_p0 reaches OnDeviceAttached as null.
		/// </summary>
		static void n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Usb.UsbDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceAttached (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of onDeviceAttached on class_ref. It stays IntPtr.Zero until the first outward
		/// call looks it up by name and JNI signature, and each instance caches its own.
		/// </summary>
		IntPtr id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
		public unsafe void OnDeviceAttached (global::Android.Hardware.Usb.UsbDevice p0)
		{
			if (id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ == IntPtr.Zero)
				id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V");
			// One stack-allocated JValue carries the single argument. A null p0 becomes a zero
			// handle, which Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_, __args);
		}

		static Delegate cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Same on-demand delegate cache as for the UsbDevice callback, here bound to the
		/// MidiInputDevice entry point.
		/// </summary>
		static Delegate GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler ()
		{
			if (cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
				cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
			return cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		}

		/// <summary>
		/// The raw MidiInputDevice handle is mapped to its managed peer without taking ownership
		/// before OnMidiInputDeviceAttached runs on the resolved listener.
		/// </summary>
		static void n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMidiInputDeviceAttached (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		public unsafe void OnMidiInputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0)
		{
			if (id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == IntPtr.Zero)
				id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNIEnv.GetMethodID (class_ref, "onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V");
			JValue* __args = stackalloc JValue [1];
			// Here the handle is read straight from the MidiInputDevice, with no cast to
			// Java.Lang.Object as in the UsbDevice method.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_, __args);
		}

		static Delegate cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the MidiOutputDevice entry point, filled on the first request and
		/// reused on later ones.
		/// </summary>
		static Delegate GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler ()
		{
			if (cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
				cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
			return cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		}

		/// <summary>
		/// Resolves the listener and the MidiOutputDevice peer from borrowed JNI references, then
		/// forwards to OnMidiOutputDeviceAttached.
		/// </summary>
		static void n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMidiOutputDeviceAttached (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		/// <summary>
		/// Mirrors the input method for output devices. It caches the method ID on first use,
		/// passes one JValue with a zero handle for null, and makes a void call on Handle.
		/// </summary>
		public unsafe void OnMidiOutputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0)
		{
			if (id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == IntPtr.Zero)
				id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNIEnv.GetMethodID (class_ref, "onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_, __args);
		}

	}
}
