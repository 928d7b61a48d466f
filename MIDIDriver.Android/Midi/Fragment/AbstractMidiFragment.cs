/*
 * Lets a C# subclass act as a Java fragment that must implement every MIDI device and MIDI message
 * callback, and lets C# call a few Java methods on it. When Java calls one of the callbacks, the
 * runtime reads the connector name in that method's Register attribute and calls that static
 * connector. The connector returns a cached delegate to a static n_ entry point, which turns the
 * raw JNI handles into managed objects and then calls the abstract override. Calls from C# to
 * Java, for the output device set and for suspend and resume, go through the static _members
 * table, which every member uses to find the Java class and its methods. A subclass creates its
 * Java object through the parameterless constructor, while the handle constructor wraps a Java
 * object that already exists.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver.Midi.Fragment
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw=true tells the Android build not
	/// to emit a Java wrapper class for it, because the Java class already exists. The class is
	/// abstract and implements the three listener interfaces, so a concrete subclass must supply
	/// every abstract callback below.
	/// </summary>
	[global::Android.Runtime.Register ("jp/valtelio/driver/midi/fragment/AbstractMidiFragment", DoNotGenerateAcw=true)]
	public abstract class AbstractMidiFragment : global::Android.App.Fragment, JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListener
	{

		/// <summary>
		/// Raw JNI class handle for the Java class, taken from the peer type that _members resolves
		/// from the class name at 714. It is internal so that other bindings in this assembly can
		/// pass it to JNI calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the shared _members table, so the base looks up fields
		/// and methods on this Java class and not on the plain fragment class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType describe this binding itself. The Java.Lang.Object base
		/// compares them with the instance's runtime type to tell a plain instance of this binding
		/// from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that pairs with ThresholdClass. Both come from _members, so they describe
		/// this class even when the instance is a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The runtime uses this when a Java
		/// instance first needs a managed peer, and transfer tells whether the wrapper takes over
		/// the JNI reference or leaves it with the caller. A concrete subclass needs a matching
		/// constructor so the runtime can wrap its Java instances.
		/// </summary>
		protected AbstractMidiFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for onDeviceAttached, null until its connector first runs. The static
		/// field keeps the delegate reachable for as long as Java may call through it, so the
		/// garbage collector cannot reclaim it.
		/// </summary>
		static Delegate cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector that the Register attribute at 50 names as a string. The runtime finds it by
		/// that name when a subclass overrides OnDeviceAttached, and registers the returned
		/// delegate as the native code of the Java method. No C# code calls it directly.
		/// </summary>
		static Delegate GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			// The first call builds the wrapper and later calls reuse it.
			// JNINativeWrapper.CreateDelegate wraps the entry point so that an exception thrown by
			// the override goes back to Java and does not cross the native boundary unhandled. The
			// Action takes three IntPtrs: the JNI environment, the Java this, and the UsbDevice
			// argument.
			if (cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ == null)
				cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_);
			return cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
		}

		/// <summary>
		/// Java reaches this entry point when it calls onDeviceAttached on an instance whose class
		/// has a C# override.
		/// </summary>
		static void n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds or creates the managed peer for the Java this. DoNotTransfer is used because
			// the handle is a JNI local reference owned by the calling frame, which the wrapper
			// must not delete.
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the UsbDevice argument the same way. If Java passed null, p0 is null.
			global::Android.Hardware.Usb.UsbDevice? p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning and performs no check, so an override can
			// still receive null here.
			__this.OnDeviceAttached (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps the Java method name and its JNI signature, one UsbDevice argument and a void
		/// return, to this override, and names the connector at 35. All three strings must stay in
		/// step with the Java class and with the connector's exact name, or Java calls no longer
		/// reach the override.
		/// </summary>
		[Register ("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler")]
		public abstract void OnDeviceAttached (global::Android.Hardware.Usb.UsbDevice p0);

		/// <summary>
		/// Delegate cache for onMidiInputDeviceAttached. Like the other cb_ fields it is static, so
		/// one delegate serves every instance of every subclass.
		/// </summary>
		static Delegate cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this up through the connector string at 70 when a managed subclass
		/// overrides OnMidiInputDeviceAttached.
		/// </summary>
		static Delegate GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler ()
		{
			// The first call builds the delegate. Its Action shape, three IntPtrs, covers the
			// environment handle, the this handle and the single object argument in the JNI
			// signature.
			if (cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
				cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
			return cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		}

		/// <summary>
		/// Native entry for onMidiInputDeviceAttached. The device arrives as a raw JNI handle.
		/// </summary>
		static void n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the device handle into a MidiInputDevice peer without taking over the
			// reference. If a peer is already mapped to that Java object, that peer is reused.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMidiInputDeviceAttached (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature (Ljp/valtelio/driver/midi/device/MidiInputDevice;)V means one
		/// MidiInputDevice argument and a void return.
		/// </summary>
		[Register ("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler")]
		public abstract void OnMidiInputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		/// <summary>
		/// Delegate cache for onMidiOutputDeviceAttached, filled the first time the connector below
		/// runs.
		/// </summary>
		static Delegate cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
#pragma warning disable 0169
		static Delegate GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler ()
		{
			// The cast to Action<IntPtr, IntPtr, IntPtr> fixes the delegate's parameter list. That
			// list must match both the entry point and the number of arguments in the JNI call.
			if (cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
				cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
			return cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		}

		/// <summary>
		/// Handles Java's onMidiOutputDeviceAttached. Unlike the input callbacks, its argument is a
		/// MidiOutputDevice.
		/// </summary>
		static void n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the device through unchanged. The method returns void, so nothing flows back
			// to Java.
			__this.OnMidiOutputDeviceAttached (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// MidiOutputDevice is also the element type of the MidiOutputDevices property at 679.
		/// </summary>
		[Register ("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler")]
		public abstract void OnMidiOutputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

		/// <summary>
		/// Delegate cache for onDeviceDetached, the detach counterpart of the UsbDevice callback at
		/// 33.
		/// </summary>
		static Delegate cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the string at 110. It is reached only by that name.
		/// </summary>
		static Delegate GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			// Builds the three-IntPtr wrapper once and keeps it in the field above.
			if (cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ == null)
				cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceDetached_Landroid_hardware_usb_UsbDevice_);
			return cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
		}

		/// <summary>
		/// Entry for onDeviceDetached. It mirrors the attach entry at 42 and takes the Java
		/// UsbDevice handle.
		/// </summary>
		static void n_OnDeviceDetached_Landroid_hardware_usb_UsbDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the detached UsbDevice. DoNotTransfer leaves the local reference with the JNI
			// caller, which owns it for the length of the call.
			global::Android.Hardware.Usb.UsbDevice? p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceDetached (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// One UsbDevice argument and a void return. A subclass must implement this even if it
		/// ignores detach events, because the member is abstract.
		/// </summary>
		[Register ("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler")]
		public abstract void OnDeviceDetached (global::Android.Hardware.Usb.UsbDevice p0);

		/// <summary>
		/// Delegate cache for onMidiInputDeviceDetached.
		/// </summary>
		static Delegate cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
#pragma warning disable 0169
		static Delegate GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler ()
		{
			// Creates the wrapper once; later lookups return the cached instance.
			if (cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
				cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
			return cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		}

		static void n_OnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the detached input device to the override. If the override throws, the
			// wrapper from CreateDelegate carries the exception back to Java.
			__this.OnMidiInputDeviceDetached (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature (…MidiInputDevice;)V mirrors the attach callback at 70.
		/// </summary>
		[Register ("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler")]
		public abstract void OnMidiInputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		/// <summary>
		/// Delegate cache for onMidiOutputDeviceDetached.
		/// </summary>
		static Delegate cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
#pragma warning disable 0169
		static Delegate GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler ()
		{
			// Wraps the entry point below on first use. No code here ever resets the field.
			if (cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
				cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
			return cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		}

		static void n_OnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both lookups in this entry use DoNotTransfer, so the JNI references stay owned by
			// the calling frame.
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMidiOutputDeviceDetached (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the last of the six device attach and detach callbacks. Every callback after it
		/// carries a MIDI message and takes a MidiInputDevice as its first argument.
		/// </summary>
		[Register ("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler")]
		public abstract void OnMidiOutputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

		/// <summary>
		/// Cache for onMidiActiveSensing. The trailing _I in the name is the JNI code for the
		/// single int after the device.
		/// </summary>
		static Delegate cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// Action<IntPtr, IntPtr, IntPtr, int> adds one int to the three handles, giving four
			// parameters for the Java (MidiInputDevice, int) call.
			if (cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int p1 crosses JNI as a plain 32-bit value and needs no conversion, unlike the
			// object handle.
			__this.OnMidiActiveSensing (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature (…MidiInputDevice;I)V means one device and one int.
		/// </summary>
		[Register ("onMidiActiveSensing", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiActiveSensing (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Cache for onMidiCableEvents. IIII marks four int arguments after the device.
		/// </summary>
		static Delegate cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// A seven-parameter Action: the environment, this, the device handle, then four ints,
			// in the order the JNI signature lists them.
			if (cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Entry for onMidiCableEvents. p1 to p4 reach the override in the positions Java sent
		/// them, with no range check or masking here.
		/// </summary>
		static void n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMidiCableEvents (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java name, signature (…MidiInputDevice;IIII)V and connector for the four-int cable
		/// callback.
		/// </summary>
		[Register ("onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiCableEvents (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for onMidiChannelAftertouch, a callback with three ints, shown as III.
		/// </summary>
		static Delegate cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning disable 0169
		static Delegate GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
		{
			// A six-parameter Action: three handles and three ints. If the entry point's parameter
			// list differed, the cast would not compile.
			if (cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
				cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
			return cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		}

		static void n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards p1 to p3 unchanged. They are whatever ints Java passed and are not checked
			// against any range here.
			__this.OnMidiChannelAftertouch (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// A signature ending in III)V means the device plus three ints and no return value.
		/// </summary>
		[Register ("onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler")]
		public abstract void OnMidiChannelAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Cache for onMidiContinue, which takes one int after the device.
		/// </summary>
		static Delegate cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// Built the first time an OnMidiContinue override is registered, and reused
			// afterwards.
			if (cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The device and the single int go straight to the override.
			__this.OnMidiContinue (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shares the (MidiInputDevice, int) shape with the active sensing, reset, start, stop,
		/// timing clock and tune request callbacks.
		/// </summary>
		[Register ("onMidiContinue", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiContinue (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Cache for onMidiControlChange, which takes four ints.
		/// </summary>
		static Delegate cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// Creates the seven-parameter wrapper lazily.
			if (cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// No state is kept between messages; each Java call is forwarded on its own.
			__this.OnMidiControlChange (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Its four-int signature is shared with the cable, miscellaneous function code, NRPN, note
		/// off, note on, polyphonic aftertouch and RPN callbacks.
		/// </summary>
		[Register ("onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiControlChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for onMidiMiscellaneousFunctionCodes.
		/// </summary>
		static Delegate cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// Each callback keeps its own cache field even where the Action shapes match, because
			// each delegate targets a different entry point.
			if (cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the four ints in order.
			__this.OnMidiMiscellaneousFunctionCodes (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java name and four-int signature for the miscellaneous function codes callback.
		/// </summary>
		[Register ("onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiMiscellaneousFunctionCodes (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// Builds the wrapper for the four-int form only.
			if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls OnMidiNRPNReceived, the managed name for the four-int Java overload.
			__this.OnMidiNRPNReceived (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java has two methods named onMidiNRPNReceived. The signature ending in IIII)V is what
		/// selects this one.
		/// </summary>
		[Register ("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiNRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for the five-int onMidiNRPNReceived overload, which reaches C# as
		/// onMidiNRPNReceivedMSBLSB.
		/// </summary>
		static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
#pragma warning disable 0169
		/// <summary>
		/// This connector's name starts with Geton and a lower-case o. The string at 310 must match
		/// that spelling exactly, because the lookup is by name.
		/// </summary>
		static Delegate GetonMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler ()
		{
			// An eight-parameter Action: three handles and five ints.
			if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
				cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_onMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
			return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
		}

		/// <summary>
		/// Entry point for the five-int form. p1 to p5 are forwarded in Java's order.
		/// </summary>
		static void n_onMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.onMidiNRPNReceivedMSBLSB (p0!, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// It has the same Java method name as 290, but its signature ends in IIIII)V. The runtime
		/// therefore routes the five-int overload here and the four-int one to OnMidiNRPNReceived.
		/// A subclass must implement both.
		/// </summary>
		[Register ("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetonMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler")]
		public abstract void onMidiNRPNReceivedMSBLSB (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Cache for onMidiNoteOff.
		/// </summary>
		static Delegate cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// Creates the seven-parameter wrapper once.
			if (cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the device and four ints to the override.
			__this.OnMidiNoteOff (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// A four-int signature. The note on callback at 350 has the same shape, so only the Java
		/// method name tells the two apart.
		/// </summary>
		[Register ("onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiNoteOff (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for onMidiNoteOn.
		/// </summary>
		static Delegate cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// Lazy wrapper creation, as for note off.
			if (cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override runs inside the Java call, so any work done here delays the Java code
			// that delivered the message.
			__this.OnMidiNoteOn (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java name onMidiNoteOn with the four-int signature; its connector is at 335.
		/// </summary>
		[Register ("onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiNoteOn (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for onMidiPitchWheel, which takes three ints.
		/// </summary>
		static Delegate cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning disable 0169
		static Delegate GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
		{
			// A six-parameter wrapper built on first use.
			if (cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
				cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
			return cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		}

		static void n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The three ints pass through as separate arguments; nothing combines them here.
			__this.OnMidiPitchWheel (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// A three-int signature, like channel aftertouch and program change.
		/// </summary>
		[Register ("onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler")]
		public abstract void OnMidiPitchWheel (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Cache for onMidiPolyphonicAftertouch.
		/// </summary>
		static Delegate cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// A seven-parameter wrapper, created once.
			if (cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the four ints unchanged.
			__this.OnMidiPolyphonicAftertouch (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// A four-int signature; its connector is at 375.
		/// </summary>
		[Register ("onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiPolyphonicAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for onMidiProgramChange, which takes three ints.
		/// </summary>
		static Delegate cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning disable 0169
		static Delegate GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
		{
			// A lazily built six-parameter wrapper.
			if (cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
				cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
			return cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		}

		static void n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The device plus three ints go to the override.
			__this.OnMidiProgramChange (p0!, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// A three-int signature with a void return.
		/// </summary>
		[Register ("onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler")]
		public abstract void OnMidiProgramChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Cache for the four-int onMidiRPNReceived. The five-int overload uses the field at 433.
		/// </summary>
		static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		static Delegate GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			// Wrapper for the four-int form.
			if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		static void n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes to OnMidiRPNReceived.
			__this.OnMidiRPNReceived (p0!, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ending in IIII)V selects this overload of onMidiRPNReceived.
		/// </summary>
		[Register ("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler")]
		public abstract void OnMidiRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Cache for the five-int onMidiRPNReceived, which reaches C# as onMidiRPNReceivedMSBLSB.
		/// </summary>
		static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
#pragma warning disable 0169
		/// <summary>
		/// This connector is spelled with a lower-case on, as in the NRPN case. The Register string
		/// at 450 must use the same spelling.
		/// </summary>
		static Delegate GetonMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler ()
		{
			// An eight-parameter Action for the five-int signature.
			if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
				cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_onMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
			return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
		}

		static void n_onMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p1 to p5 reach the override in Java's order.
			__this.onMidiRPNReceivedMSBLSB (p0!, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both RPN overloads are abstract, so a concrete subclass must implement both.
		/// </summary>
		[Register ("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetonMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler")]
		public abstract void onMidiRPNReceivedMSBLSB (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Cache for onMidiReset.
		/// </summary>
		static Delegate cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// A four-parameter wrapper for the (device, int) call.
			if (cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the device and the int.
			__this.OnMidiReset (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// A one-int signature.
		/// </summary>
		[Register ("onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiReset (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Cache for onMidiSingleByte. II means two ints after the device.
		/// </summary>
		static Delegate cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning disable 0169
		static Delegate GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
		{
			// A five-parameter Action: three handles and two ints.
			if (cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
				cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
			return cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
		}

		static void n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The two ints reach the override unmasked and unchanged.
			__this.OnMidiSingleByte (p0!, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature is (…MidiInputDevice;II)V.
		/// </summary>
		[Register ("onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
		public abstract void OnMidiSingleByte (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// Cache for onMidiSongPositionPointer, which takes two ints.
		/// </summary>
		static Delegate cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning disable 0169
		static Delegate GetOnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
		{
			// A lazily built five-parameter wrapper.
			if (cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
				cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
			return cb_onMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
		}

		static void n_OnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards both ints in order.
			__this.OnMidiSongPositionPointer (p0!, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Its two-int signature is shared with the single byte, song select and time code quarter
		/// frame callbacks.
		/// </summary>
		[Register ("onMidiSongPositionPointer", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
		public abstract void OnMidiSongPositionPointer (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// Cache for onMidiSongSelect.
		/// </summary>
		static Delegate cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning disable 0169
		static Delegate GetOnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
		{
			// Built once; later registrations reuse it.
			if (cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
				cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
			return cb_onMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
		}

		static void n_OnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The device plus two ints go to the override.
			__this.OnMidiSongSelect (p0!, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// A two-int signature; its connector is at 515.
		/// </summary>
		[Register ("onMidiSongSelect", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
		public abstract void OnMidiSongSelect (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// Cache for onMidiStart.
		/// </summary>
		static Delegate cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// A four-parameter wrapper created on first use.
			if (cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the device and the int.
			__this.OnMidiStart (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// A one-int signature; the stop callback at 570 has the same shape.
		/// </summary>
		[Register ("onMidiStart", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiStart (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Cache for onMidiStop.
		/// </summary>
		static Delegate cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// A four-parameter wrapper, built once.
			if (cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The device and the int go straight to the override.
			__this.OnMidiStop (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java name and one-int signature for the stop callback.
		/// </summary>
		[Register ("onMidiStop", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiStop (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Cache for onMidiSystemCommonMessage. IarrayB stands for an int followed by a byte array.
		/// </summary>
		static Delegate cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler ()
		{
			// An Action with five parameters: three handles, the int, and a fourth IntPtr for the
			// Java byte[] reference.
			if (cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
				cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
			return cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
		}

		/// <summary>
		/// The byte array arrives as a JNI reference, not as managed bytes, so it is copied in
		/// before the call and copied back after it.
		/// </summary>
		static void n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed byte[]. A three-byte Java array, for
			// example, yields a three-element managed array holding the same values. DoNotTransfer
			// leaves the reference with the caller.
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override gets the managed copy, not the Java array, so its writes reach Java
			// only through the copy-back below.
			__this.OnMidiSystemCommonMessage (p0!, p1, p2!);
			// Copies the managed array back into the Java array, so the Java caller sees any
			// change the override made in place. The copy-back is skipped when Java passed null,
			// since there is no array to write to.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature (…MidiInputDevice;I[B)V means a device, an int and a byte array.
		/// </summary>
		[Register ("onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler")]
		public abstract void OnMidiSystemCommonMessage (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

		/// <summary>
		/// Cache for onMidiSystemExclusive, the other callback that takes an int and a byte array.
		/// </summary>
		static Delegate cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler ()
		{
			// Same five-parameter Action shape as at 577.
			if (cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
				cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
			return cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
		}

		/// <summary>
		/// Entry for onMidiSystemExclusive. It handles the array the same way as the system common
		/// entry.
		/// </summary>
		static void n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the Java bytes. A Java array of 10 bytes becomes a
			// 10-element byte[] before the override runs.
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// If the override throws, the copy-back below never runs, so Java sees none of the
			// override's edits.
			__this.OnMidiSystemExclusive (p0!, p1, p2!);
			// Copies in-place edits to p2 back into the Java array. If the override assigns a new
			// array to its own parameter, nothing changes, because only this local array is
			// copied.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature is (…MidiInputDevice;I[B)V, the same as the system common callback.
		/// </summary>
		[Register ("onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler")]
		public abstract void OnMidiSystemExclusive (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

		/// <summary>
		/// Cache for onMidiTimeCodeQuarterFrame, which takes two ints.
		/// </summary>
		static Delegate cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning disable 0169
		static Delegate GetOnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
		{
			// A five-parameter wrapper built lazily.
			if (cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
				cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
			return cb_onMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
		}

		static void n_OnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards both ints unchanged.
			__this.OnMidiTimeCodeQuarterFrame (p0!, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// A two-int signature; its connector is at 621.
		/// </summary>
		[Register ("onMidiTimeCodeQuarterFrame", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler")]
		public abstract void OnMidiTimeCodeQuarterFrame (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// Cache for onMidiTimingClock.
		/// </summary>
		static Delegate cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// A four-parameter wrapper, created once and reused.
			if (cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the device and the int on to the override.
			__this.OnMidiTimingClock (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// A one-int signature for the timing clock callback.
		/// </summary>
		[Register ("onMidiTimingClock", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiTimingClock (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Cache for onMidiTuneRequest, the last callback.
		/// </summary>
		static Delegate cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		static Delegate GetOnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			// A four-parameter wrapper built on first registration.
			if (cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		static void n_OnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Fragment.AbstractMidiFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice? p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the device and the int.
			__this.OnMidiTuneRequest (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java name and one-int signature complete the set of abstract callbacks a subclass
		/// must implement.
		/// </summary>
		[Register ("onMidiTuneRequest", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler")]
		public abstract void OnMidiTuneRequest (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Nothing is cached: each get makes a JNI call to read the Java object's output device set
		/// and returns a new wrapper.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> MidiOutputDevices {
			[Register ("getMidiOutputDevices", "()Ljava/util/Set;", "GetGetMidiOutputDevicesHandler")]
			get {
				// The lookup key is the Java name plus the JNI signature, which returns a
				// java.util.Set. _members resolves the method ID from this key.
				const string __id = "getMidiOutputDevices.()Ljava/util/Set;";
				// This is a nonvirtual call, so the AbstractMidiFragment implementation of
				// getMidiOutputDevices runs even if a Java subclass overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned set as a JavaSet seen through ICollection. TransferLocalRef
				// hands the local reference to the wrapper, which then owns it. Operations on the
				// wrapper act on the Java set itself.
				return global::Android.Runtime.JavaSet<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The empty connector string means no managed override is registered for this Java method.
		/// </summary>
		[Register ("resumeMidiDevices", "()V", "")]
		public unsafe void ResumeMidiDevices ()
		{
			// Key into _members for the void method with no arguments.
			const string __id = "resumeMidiDevices.()V";
			// Nonvirtual void call with no arguments. A Java exception raised here surfaces as a
			// managed exception.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Counterpart of ResumeMidiDevices, likewise with no hook for a managed override.
		/// </summary>
		[Register ("suspendMidiDevices", "()V", "")]
		public unsafe void SuspendMidiDevices ()
		{
			const string __id = "suspendMidiDevices.()V";
			// Calls the fragment's own suspendMidiDevices and bypasses any Java subclass override.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Starts with no Java object: the base receives IntPtr.Zero and DoNotTransfer, which
		/// leaves Handle at zero until the steps below run.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe AbstractMidiFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is now
			// building its managed peer. In that case the constructor returns without making a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Allocates the Java object for GetType(), so a managed subclass gets an object of the
			// Java class registered for that subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes ownership of the new local reference and ties this peer to it before the Java
			// constructor runs, so callbacks made during construction can find this managed
			// object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object created above. It must come after SetHandle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Lookup table shared by every member. It holds the Java class name and the managed type,
		/// and resolves the JNI class and method IDs used above. The name here must stay the same
		/// as the one in the Register attribute at 7, or the members will bind to a different Java
		/// class.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("jp/valtelio/driver/midi/fragment/AbstractMidiFragment", typeof (AbstractMidiFragment));
	}
}
