/*
 * Connects a Java callback interface for USB device and MIDI events to C# in both directions. Each
 * interface method carries a Register attribute that gives the Java method name, the JNI signature
 * and a connector method on IDeviceWatcherEventHandlerInvoker. When a managed class implements the
 * interface and is passed to Java, the runtime calls that connector to get a cached delegate
 * around an n_ method. The n_ method turns raw handles into managed objects and calls the managed
 * implementation. When Java passes in its own implementing object, the invoker wraps it and calls
 * the Java method through a method ID looked up on that object's class. Byte arrays are copied
 * across and then copied back after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace JP.Valtelio.Driver {
	// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']"
	[Register ("jp/valtelio/driver/DeviceWatcherEventHandler", "", "JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker")]
	public partial interface IDeviceWatcherEventHandler : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onDeviceAttached' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
		[Register ("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnDeviceAttached (global::Android.Hardware.Usb.UsbDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onDeviceDetached' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
		[Register ("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnDeviceDetached (global::Android.Hardware.Usb.UsbDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiCableEvents' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiCableEvents (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiChannelAftertouch' and count(parameter)=4 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiChannelAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiControlChange' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiControlChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiInputDeviceAttached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice']]"
		[Register ("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiInputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiInputDeviceDetached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice']]"
		[Register ("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiInputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiMiscellaneousFunctionCodes' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiMiscellaneousFunctionCodes (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiNRPNReceived' and count(parameter)=6 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiNRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiNoteOff' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiNoteOff (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiNoteOn' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiNoteOn (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiOutputDeviceAttached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiOutputDevice']]"
		[Register ("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiOutputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiOutputDeviceDetached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiOutputDevice']]"
		[Register ("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiOutputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiPitchWheel' and count(parameter)=4 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiPitchWheel (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiPolyphonicAftertouch' and count(parameter)=5 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiPolyphonicAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiProgramChange' and count(parameter)=4 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiProgramChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiRPNReceived' and count(parameter)=6 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiReset' and count(parameter)=2 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int']]"
		[Register ("onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiReset (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiSingleByte' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiSingleByte (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiSystemCommonMessage' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiSystemCommonMessage (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']/method[@name='onMidiSystemExclusive' and count(parameter)=3 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiSystemExclusive (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);
	}

	/// <summary>
	/// Wraps a Java object that implements the Java interface but has no managed peer, so managed
	/// code can call it through IDeviceWatcherEventHandler. DoNotGenerateAcw=true tells the build
	/// not to emit a Java callable wrapper for this type, because the Java class already exists and
	/// this type only refers to it. The interface's own Register attribute names this type, so the
	/// runtime can find it when it has to wrap such an object.
	/// </summary>
	[global::Android.Runtime.Register ("jp/valtelio/driver/DeviceWatcherEventHandler", DoNotGenerateAcw=true)]
	internal class IDeviceWatcherEventHandlerInvoker : global::Java.Lang.Object, global::JP.Valtelio.Driver.IDeviceWatcherEventHandler {

		/// <summary>
		/// One table is shared by every invoker instance. It is keyed by the Java interface name
		/// and this managed type, and both java_class_ref and the JniPeerMembers override read from
		/// it. It describes the interface class, not the concrete Java class of any one wrapped
		/// object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("jp/valtelio/driver/DeviceWatcherEventHandler", typeof (IDeviceWatcherEventHandlerInvoker));

		/// <summary>
		/// Gives the handle of the Java interface class. Validate checks incoming objects against
		/// it. This is a different value from class_ref, which is the concrete class of one wrapped
		/// instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Passes the shared member table to the Java.Lang.Object base, so the base class resolves
		/// this peer's type against the Java interface name registered above.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Holds a global reference to the runtime class of the wrapped Java object. The
		/// constructor sets it and Dispose releases it and sets it to zero. Every GetMethodID call
		/// in the methods below looks up the method on this class, so those lookups depend on it
		/// still being set.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the class of the wrapped instance instead of the interface class. The
		/// Java.Lang.Object base reads this value together with ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass and reports the managed invoker type held in _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a raw JNI handle by calling Java.Lang.Object.GetObject.
		/// The transfer value says whether this call takes over the reference (TransferLocalRef or
		/// TransferGlobalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		public static IDeviceWatcherEventHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceWatcherEventHandler> (handle, transfer);
		}

		/// <summary>
		/// States what the constructor requires: the handle must refer to a Java object that is an
		/// instance of the interface class from java_class_ref. Otherwise it throws
		/// InvalidCastException. It returns the handle unchanged so it can be used inline in the
		/// base constructor call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				// The message gives the actual Java class name of the rejected object next to the
				// expected interface name. For example, passing a plain string object would name
				// the string class as the source type.
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "jp.valtelio.driver.DeviceWatcherEventHandler"));
			}
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base object is disposed.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check, together with setting the field to zero afterwards, means a second
			// Dispose skips DeleteGlobalRef, so the global reference is deleted at most once.
			if (this.class_ref != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			this.class_ref = IntPtr.Zero;
			// The id_ fields are not cleared here, because JNI method IDs are not references and
			// have no release call.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs in the constructor initializer, before the base constructor takes the
		/// handle according to transfer. A handle to an object of the wrong type therefore throws
		/// before any peer exists.
		/// </summary>
		public IDeviceWatcherEventHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so class_ref stays usable in later
			// calls, which may come on other threads.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed right away so it does not keep a slot in the local
			// reference table while the global copy holds the class.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the delegate given to JNI for the Java onDeviceAttached method. The field is
		/// static, so one delegate serves every implementing object. Keeping it referenced here
		/// also stops the garbage collector from freeing it while Java can still call through it.
		/// </summary>
		static Delegate cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by string in the interface's Register attribute for OnDeviceAttached.
		/// The runtime finds it by that name when it registers native methods for a managed
		/// implementation, so a rename has to be made in both places. The delegate is built on the
		/// first request and the same one is returned after that.
		/// </summary>
		static Delegate GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			if (cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ == null)
				cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_);
			return cb_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
		}

		/// <summary>
		/// Java reaches this method when onDeviceAttached is called on a Java object whose managed
		/// peer implements the interface. JNI frees the local references passed to a native method
		/// when the method returns, so both handles are only borrowed here, which is why the
		/// lookups use DoNotTransfer.
		/// </summary>
		static void n_OnDeviceAttached_Landroid_hardware_usb_UsbDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Here p0 is declared nullable and passed on without the null-forgiving operator used
			// in the MIDI callbacks below, so implementations should expect it may be null.
			global::Android.Hardware.Usb.UsbDevice? p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceAttached (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the JNI method ID for this instance; IntPtr.Zero means it has not been looked up
		/// yet. It is an instance field, not a static one, because each lookup uses class_ref,
		/// which can be a different class for each wrapped object.
		/// </summary>
		IntPtr id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_;
		/// <summary>
		/// Calls onDeviceAttached on the wrapped Java object. The signature
		/// (Landroid/hardware/usb/UsbDevice;)V means one object argument and a void return, so the
		/// argument block has exactly one JValue.
		/// </summary>
		public unsafe void OnDeviceAttached (global::Android.Hardware.Usb.UsbDevice? p0)
		{
			if (id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ == IntPtr.Zero)
				id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V");
			// stackalloc puts the argument block on the stack, where it is valid only inside this
			// method. That is enough, because the JNI call below returns before the method does.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The call is virtual on the instance handle, so the Java class named by class_ref
			// provides the behaviour. Nothing here catches what the call throws.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceAttached_Landroid_hardware_usb_UsbDevice_, __args);
		}

		/// <summary>
		/// Caches the delegate for onDeviceDetached; it stays null until the runtime first asks the
		/// connector below.
		/// </summary>
		static Delegate cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
#pragma warning disable 0169
		/// <summary>
		/// The part of the Register string after the colon names this invoker type and the
		/// MIDIDriver.Android assembly. The connector is looked up in that type and assembly, so
		/// moving this method to another type would break registration.
		/// </summary>
		static Delegate GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler ()
		{
			if (cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ == null)
				cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceDetached_Landroid_hardware_usb_UsbDevice_);
			return cb_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
		}

		/// <summary>
		/// The cast to Action&lt;IntPtr, IntPtr, IntPtr&gt; in the connector has to match this
		/// parameter list exactly: the JNI environment, the receiver, then one handle for each Java
		/// object parameter.
		/// </summary>
		static void n_OnDeviceDetached_Landroid_hardware_usb_UsbDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates a managed UsbDevice peer from the borrowed handle. As in
			// OnDeviceAttached, the value is declared nullable.
			global::Android.Hardware.Usb.UsbDevice? p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceDetached (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the onDeviceDetached method ID; it is filled on the first call from managed code.
		/// </summary>
		IntPtr id_onDeviceDetached_Landroid_hardware_usb_UsbDevice_;
		/// <summary>
		/// Follows the same path as OnDeviceAttached under the Java name onDeviceDetached. The name
		/// and signature strings must match the Java interface character for character, or
		/// GetMethodID fails on the first call.
		/// </summary>
		public unsafe void OnDeviceDetached (global::Android.Hardware.Usb.UsbDevice? p0)
		{
			if (id_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ == IntPtr.Zero)
				id_onDeviceDetached_Landroid_hardware_usb_UsbDevice_ = JNIEnv.GetMethodID (class_ref, "onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Passes the instance handle, the cached ID and the one-slot argument block to JNI.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDeviceDetached_Landroid_hardware_usb_UsbDevice_, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiCableEvents. Its Action cast has seven type arguments:
		/// three IntPtr values and four ints.
		/// </summary>
		static Delegate cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiCableEvents. It is found only through the Register string, so C#
		/// code never calls it directly.
		/// </summary>
		static Delegate GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			if (cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Java int arguments arrive as C# int values and are passed on unchanged. Only native_p0
		/// needs converting from a handle to a peer object.
		/// </summary>
		static void n_OnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! only quiets nullable analysis and adds no runtime check, so nothing here tests
			// p0 before handing it to the implementation.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiCableEvents (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		/// <summary>
		/// Calls onMidiCableEvents on the wrapped object. The signature
		/// (Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V lists one object and four ints,
		/// so five JValue slots are filled: index 0 for p0 and indexes 1 to 4 for p1 to p4.
		/// </summary>
		public unsafe void OnMidiCableEvents (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			if (id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
				id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
			// JNI reads the slots by position. Swapping two of the assignments below would swap
			// those arguments on the Java side without any error.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Performs the void call; the Java method's result, if any, is not read.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiChannelAftertouch. Its cast has three int parameters after
		/// the three handles.
		/// </summary>
		static Delegate cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiChannelAftertouch. The first call creates the delegate and later
		/// calls return the cached one.
		/// </summary>
		static Delegate GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
		{
			if (cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
				cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
			return cb_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		}

		/// <summary>
		/// Gets the managed implementation for native__this, then forwards p0 and the three ints in
		/// the order Java passed them.
		/// </summary>
		static void n_OnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the borrowed native_p0 to a MidiInputDevice peer without taking ownership
			// of the handle.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiChannelAftertouch (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		/// <summary>
		/// Calls onMidiChannelAftertouch on the wrapped object. The III in the signature means
		/// three int arguments after the object, so four slots in total: p0 at 0, p1 at 1, p2 at 2,
		/// p3 at 3.
		/// </summary>
		public unsafe void OnMidiChannelAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
		{
			if (id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == IntPtr.Zero)
				id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNIEnv.GetMethodID (class_ref, "onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V");
			// The block size has to equal the number of parameters in the signature. Writing past
			// index 3 here would run off the end of the stack buffer.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// Passes the instance handle and the cached method ID, which was looked up against
			// class_ref.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_III, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiControlChange; its JNI shape is the same as
		/// onMidiCableEvents, one object and four ints.
		/// </summary>
		static Delegate cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiControlChange, named in the interface's Register attribute.
		/// </summary>
		static Delegate GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			if (cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiControlChange on a managed implementation. The
		/// receiver and argument handles are both borrowed from the JNI frame.
		/// </summary>
		static void n_OnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is resolved from its handle; the ! asserts non-null only to the compiler.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiControlChange (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		/// <summary>
		/// Calls onMidiControlChange on the wrapped object using five JValue slots, p0 followed by
		/// p1 to p4.
		/// </summary>
		public unsafe void OnMidiControlChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			// Looks up the method ID once per invoker instance; later calls on the same instance
			// reuse the cached value.
			if (id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
				id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Calls the Java method on the wrapped object's handle.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiInputDeviceAttached. It takes a single object parameter,
		/// so the cast is Action&lt;IntPtr, IntPtr, IntPtr&gt;.
		/// </summary>
		static Delegate cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiInputDeviceAttached.
		/// </summary>
		static Delegate GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler ()
		{
			if (cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
				cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
			return cb_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		}

		/// <summary>
		/// Forwards a Java onMidiInputDeviceAttached call to the managed implementation, with the
		/// device converted from its handle.
		/// </summary>
		static void n_OnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the UsbDevice callbacks, p0 is declared non-nullable here.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiInputDeviceAttached (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		/// <summary>
		/// Calls onMidiInputDeviceAttached on the wrapped object. There is one object argument, so
		/// one JValue slot is used.
		/// </summary>
		public unsafe void OnMidiInputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0)
		{
			// GetMethodID is given the signature
			// (Ljp/valtelio/driver/midi/device/MidiInputDevice;)V. A different parameter type in
			// that string would resolve to no method.
			if (id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == IntPtr.Zero)
				id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNIEnv.GetMethodID (class_ref, "onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Dispatches to the Java implementation.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiInputDeviceDetached.
		/// </summary>
		static Delegate cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiInputDeviceDetached; it builds the delegate once and reuses it.
		/// </summary>
		static Delegate GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler ()
		{
			if (cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == null)
				cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_);
			return cb_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiInputDeviceDetached on a managed implementation.
		/// </summary>
		static void n_OnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer from the borrowed handle before the managed call.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiInputDeviceDetached (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_;
		/// <summary>
		/// Calls onMidiInputDeviceDetached on the wrapped object, passing one object argument.
		/// </summary>
		public unsafe void OnMidiInputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0)
		{
			// Method ID cached on first use for this instance.
			if (id_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ == IntPtr.Zero)
				id_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_ = JNIEnv.GetMethodID (class_ref, "onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Void call on the wrapped instance's handle.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiMiscellaneousFunctionCodes, which takes one object and
		/// four ints.
		/// </summary>
		static Delegate cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiMiscellaneousFunctionCodes.
		/// </summary>
		static Delegate GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			if (cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Forwards p1 to p4 unchanged, with no range check, so any int value Java sends reaches
		/// the implementation as is.
		/// </summary>
		static void n_OnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer without taking ownership of native_p0.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiMiscellaneousFunctionCodes (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		/// <summary>
		/// Calls onMidiMiscellaneousFunctionCodes on the wrapped object using five JValue slots.
		/// </summary>
		public unsafe void OnMidiMiscellaneousFunctionCodes (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			// The method name passed to GetMethodID is the Java name with a lower-case first
			// letter, not the C# name.
			if (id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
				id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Dispatches through JNI.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiNRPNReceived. The cast has eight type arguments: three
		/// IntPtr values and five ints.
		/// </summary>
		static Delegate cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiNRPNReceived.
		/// </summary>
		static Delegate GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler ()
		{
			if (cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
				cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
			return cb_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
		}

		/// <summary>
		/// The longest parameter list in the interface: one object and five ints, all passed
		/// through in Java's order.
		/// </summary>
		static void n_OnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer from native_p0.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiNRPNReceived (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		IntPtr id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
		/// <summary>
		/// Calls onMidiNRPNReceived on the wrapped object. The IIIII in the signature means six
		/// slots: p0 at index 0 and p1 to p5 at indexes 1 to 5.
		/// </summary>
		public unsafe void OnMidiNRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
		{
			if (id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == IntPtr.Zero)
				id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNIEnv.GetMethodID (class_ref, "onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V");
			// Six slots, one for each parameter in the signature; index 5 holds the last int, p5.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			// Calls the Java method with the six-slot block.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiNoteOff.
		/// </summary>
		static Delegate cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiNoteOff.
		/// </summary>
		static Delegate GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			if (cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Forwards a Java onMidiNoteOff call to the managed implementation with its four int
		/// arguments unchanged.
		/// </summary>
		static void n_OnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Device peer taken from the borrowed handle.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiNoteOff (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		/// <summary>
		/// Calls onMidiNoteOff on the wrapped object using five JValue slots.
		/// </summary>
		public unsafe void OnMidiNoteOff (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			// Looks up the method ID against class_ref on the first call.
			if (id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
				id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Dispatches to Java.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiNoteOn; its shape matches onMidiNoteOff, one object and
		/// four ints.
		/// </summary>
		static Delegate cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiNoteOn.
		/// </summary>
		static Delegate GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			if (cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiNoteOn on a managed implementation.
		/// </summary>
		static void n_OnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer; the call below does not check it for null.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiNoteOn (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		/// <summary>
		/// Calls onMidiNoteOn on the wrapped object with p0 followed by p1 to p4.
		/// </summary>
		public unsafe void OnMidiNoteOn (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			// The ID cache is per method and per instance, so it is separate from the
			// onMidiNoteOff one even though the signatures are the same.
			if (id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
				id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Calls the Java method.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiOutputDeviceAttached. This callback carries a
		/// MidiOutputDevice rather than an input device.
		/// </summary>
		static Delegate cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiOutputDeviceAttached.
		/// </summary>
		static Delegate GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler ()
		{
			if (cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
				cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
			return cb_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		}

		/// <summary>
		/// Forwards a Java onMidiOutputDeviceAttached call to the managed implementation.
		/// </summary>
		static void n_OnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The handle is resolved as MidiOutputDevice. Asking GetObject for the input device
			// type here would resolve the peer as the wrong type.
			global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiOutputDeviceAttached (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		/// <summary>
		/// Calls onMidiOutputDeviceAttached on the wrapped object with one object argument.
		/// </summary>
		public unsafe void OnMidiOutputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0)
		{
			// The signature names MidiOutputDevice; it must match the Java parameter type exactly
			// for the lookup to succeed.
			if (id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == IntPtr.Zero)
				id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNIEnv.GetMethodID (class_ref, "onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Dispatches to Java.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiOutputDeviceDetached.
		/// </summary>
		static Delegate cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiOutputDeviceDetached.
		/// </summary>
		static Delegate GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler ()
		{
			if (cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == null)
				cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_);
			return cb_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiOutputDeviceDetached on a managed implementation.
		/// </summary>
		static void n_OnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the MidiOutputDevice peer from the borrowed handle.
			global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiOutputDeviceDetached (p0);
		}
#pragma warning restore 0169

		IntPtr id_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_;
		/// <summary>
		/// Calls onMidiOutputDeviceDetached on the wrapped object with one JValue slot.
		/// </summary>
		public unsafe void OnMidiOutputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0)
		{
			// The method ID is resolved on first use.
			if (id_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ == IntPtr.Zero)
				id_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_ = JNIEnv.GetMethodID (class_ref, "onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Void call on the instance.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiPitchWheel, which takes one object and three ints.
		/// </summary>
		static Delegate cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiPitchWheel.
		/// </summary>
		static Delegate GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
		{
			if (cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
				cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
			return cb_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		}

		/// <summary>
		/// Forwards the three int arguments as received; the value in each is not checked here.
		/// </summary>
		static void n_OnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiPitchWheel (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		/// <summary>
		/// Calls onMidiPitchWheel on the wrapped object using four slots, p0 to p3.
		/// </summary>
		public unsafe void OnMidiPitchWheel (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
		{
			// Looks up the method ID once per instance.
			if (id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == IntPtr.Zero)
				id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNIEnv.GetMethodID (class_ref, "onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// Dispatches through JNI.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_III, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiPolyphonicAftertouch.
		/// </summary>
		static Delegate cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiPolyphonicAftertouch.
		/// </summary>
		static Delegate GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler ()
		{
			if (cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == null)
				cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII);
			return cb_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiPolyphonicAftertouch on a managed implementation,
		/// with four int arguments.
		/// </summary>
		static void n_OnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer from native_p0.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiPolyphonicAftertouch (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII;
		/// <summary>
		/// Calls onMidiPolyphonicAftertouch on the wrapped object using five JValue slots.
		/// </summary>
		public unsafe void OnMidiPolyphonicAftertouch (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			// The method ID is cached on the first call.
			if (id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII == IntPtr.Zero)
				id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII = JNIEnv.GetMethodID (class_ref, "onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Calls the Java method.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiProgramChange, which takes one object and three ints.
		/// </summary>
		static Delegate cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiProgramChange.
		/// </summary>
		static Delegate GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler ()
		{
			if (cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == null)
				cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III);
			return cb_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		}

		/// <summary>
		/// Forwards a Java onMidiProgramChange call to the managed implementation.
		/// </summary>
		static void n_OnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiProgramChange (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III;
		/// <summary>
		/// Calls onMidiProgramChange on the wrapped object using four slots.
		/// </summary>
		public unsafe void OnMidiProgramChange (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
		{
			// Method ID looked up against class_ref on first use.
			if (id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III == IntPtr.Zero)
				id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III = JNIEnv.GetMethodID (class_ref, "onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// Dispatches to Java.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_III, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiRPNReceived; its shape matches onMidiNRPNReceived, one
		/// object and five ints.
		/// </summary>
		static Delegate cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiRPNReceived.
		/// </summary>
		static Delegate GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler ()
		{
			if (cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == null)
				cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int>) n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII);
			return cb_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiRPNReceived, with five int arguments passed through
		/// in order.
		/// </summary>
		static void n_OnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiRPNReceived (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		IntPtr id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII;
		/// <summary>
		/// Calls onMidiRPNReceived on the wrapped object using six JValue slots, p0 followed by p1
		/// to p5.
		/// </summary>
		public unsafe void OnMidiRPNReceived (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
		{
			// Has its own cached ID, separate from the onMidiNRPNReceived one.
			if (id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII == IntPtr.Zero)
				id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII = JNIEnv.GetMethodID (class_ref, "onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			// Dispatches through JNI.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIII, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiReset. It has the shortest MIDI parameter list, one object
		/// and one int, so the cast is Action&lt;IntPtr, IntPtr, IntPtr, int&gt;.
		/// </summary>
		static Delegate cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiReset.
		/// </summary>
		static Delegate GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler ()
		{
			if (cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == null)
				cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I);
			return cb_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		}

		/// <summary>
		/// Forwards the device and the single int p1 to the managed implementation.
		/// </summary>
		static void n_OnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiReset (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I;
		/// <summary>
		/// Calls onMidiReset on the wrapped object. The signature (…;I)V gives two slots: p0 at 0
		/// and p1 at 1.
		/// </summary>
		public unsafe void OnMidiReset (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			// Looks up the method ID on the first call.
			if (id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I == IntPtr.Zero)
				id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I = JNIEnv.GetMethodID (class_ref, "onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Calls the Java method.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_I, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiSingleByte, which takes one object and two ints.
		/// </summary>
		static Delegate cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiSingleByte.
		/// </summary>
		static Delegate GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler ()
		{
			if (cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == null)
				cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II);
			return cb_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
		}

		/// <summary>
		/// Forwards p1 and p2 as ints. The Java signature declares them as I, not B, so full int
		/// values cross the boundary.
		/// </summary>
		static void n_OnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the device peer.
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMidiSingleByte (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II;
		/// <summary>
		/// Calls onMidiSingleByte on the wrapped object using three slots: p0, p1, p2.
		/// </summary>
		public unsafe void OnMidiSingleByte (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
		{
			// Method ID cached for this instance on first use.
			if (id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II == IntPtr.Zero)
				id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II = JNIEnv.GetMethodID (class_ref, "onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Dispatches to Java.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_II, __args);
		}

		/// <summary>
		/// Caches the delegate for onMidiSystemCommonMessage. The byte array arrives as a raw
		/// handle, so the last type in the cast is IntPtr, not byte[].
		/// </summary>
		static Delegate cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiSystemCommonMessage.
		/// </summary>
		static Delegate GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler ()
		{
			if (cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
				cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
			return cb_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
		}

		/// <summary>
		/// Java-to-managed path for a byte-array callback. native_p2 is a borrowed reference to the
		/// Java array and is not freed here, because JNI reclaims it when this native method
		/// returns.
		/// </summary>
		static void n_OnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetArray builds a new managed byte[] from the Java array's contents. Changes the
			// implementation makes go only to this copy until the copy-back below.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnMidiSystemCommonMessage (p0, p1, p2);
			// Copies the managed array back into the Java array so the Java caller sees any
			// changes after the callback returns. For example, if the implementation sets p2[0] to
			// a new value, the Java array's element 0 holds that value afterwards. Skipped when
			// GetArray produced no array.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
		/// <summary>
		/// Managed-to-Java path for a byte-array callback. The signature (…;I[B)V gives three
		/// slots: the device, the int p1 and a Java byte array.
		/// </summary>
		public unsafe void OnMidiSystemCommonMessage (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2)
		{
			if (id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == IntPtr.Zero)
				id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V");
			// NewArray allocates a separate Java byte[] holding a copy of p2. The Java side works
			// on that copy, never on p2 itself.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The third slot holds the raw handle of the temporary Java array, not the managed
			// array.
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB, __args);
			// After the call, anything the Java side wrote into its array is copied back into p2,
			// and then the local reference to the temporary array is freed. When p2 is null, both
			// steps are skipped.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Caches the delegate for onMidiSystemExclusive. Like onMidiSystemCommonMessage, it takes
		/// a device, an int and a byte-array handle.
		/// </summary>
		static Delegate cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnMidiSystemExclusive.
		/// </summary>
		static Delegate GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler ()
		{
			if (cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == null)
				cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB);
			return cb_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
		}

		/// <summary>
		/// Entry point for Java calls to onMidiSystemExclusive. The array handle is borrowed from
		/// the JNI frame, so it is copied but not deleted.
		/// </summary>
		static void n_OnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::JP.Valtelio.Driver.IDeviceWatcherEventHandler __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.IDeviceWatcherEventHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0 = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array; a 3-byte Java array becomes a
			// 3-element byte[].
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnMidiSystemExclusive (p0, p1, p2);
			// Writes the managed contents back into the Java array after the implementation
			// returns, so changes made in managed code reach the caller.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB;
		/// <summary>
		/// Calls onMidiSystemExclusive on the wrapped object, copying p2 to Java before the call
		/// and back after it.
		/// </summary>
		public unsafe void OnMidiSystemExclusive (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2)
		{
			if (id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB == IntPtr.Zero)
				id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V");
			// Creates a temporary Java copy of p2 for the duration of the call.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayB, __args);
			// Copies back any changes the Java side made into p2, then frees the temporary local
			// reference. When p2 is null, neither step runs.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}

}

#pragma warning restore 1591
