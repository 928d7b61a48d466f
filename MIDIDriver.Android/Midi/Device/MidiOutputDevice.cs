/*
 * Wraps a Java MIDI output device object so C# code can create it from Android USB handles and
 * call its query, send and lifecycle methods through JNI. The static _members table ties the
 * managed type to its Java class and resolves each member by a key made of the Java name and its
 * JNI signature. Every wrapper packs its arguments into a stack-allocated JniArgumentValue block
 * and passes it to that table. The managed object holds no state of its own beyond the Java
 * handle, so each value is read from the Java instance and each MIDI message is handed to it. The
 * two byte-array methods copy the managed array into a Java array for the call and copy it back
 * afterward.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Valtelio.Driver.Midi.Device {

/// <summary>
/// Register ties this managed class to the named Java class by its JNI path. DoNotGenerateAcw=true
/// tells the Android build not to create a Java callable wrapper, so the Java class must already
/// exist in the app.
/// </summary>
[global::Android.Runtime.Register ("jp/valtelio/driver/midi/device/MidiOutputDevice", DoNotGenerateAcw=true)]
public sealed class MidiOutputDevice : global::Java.Lang.Object {
	/// <summary>
	/// Returns the shared member table, so the base Java.Lang.Object makes its own JNI lookups
	/// against this class's Java type.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Raw JNI class reference for the Java class, taken from the member table. It is internal, so
	/// other code in the assembly can reach the class without a lookup of its own.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Reports this binding's Java class handle to the base class, which uses it together with
	/// ThresholdType as the boundary between this binding and the runtime type of an instance.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// The managed type registered in _members. Because the class is sealed, this is always
	/// MidiOutputDevice.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference, and transfer says how ownership of that reference passes
	/// to the wrapper. The public constructor chains here with IntPtr.Zero and DoNotTransfer, so no
	/// Java object is bound until it creates one.
	/// </summary>
	internal MidiOutputDevice (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{}

	/// <summary>
	/// Static and readonly, so every instance shares one class binding and the same member lookups.
	/// The class name here must match the one in the Register attribute.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/midi/device/MidiOutputDevice", typeof (MidiOutputDevice));
	[global::Android.Runtime.Register (".ctor", "(Landroid/hardware/usb/UsbDevice;Landroid/hardware/usb/UsbDeviceConnection;Landroid/hardware/usb/UsbInterface;Landroid/hardware/usb/UsbEndpoint;)V", "")]
	public unsafe MidiOutputDevice (global::Android.Hardware.Usb.UsbDevice usbDevice, global::Android.Hardware.Usb.UsbDeviceConnection usbDeviceConnection, global::Android.Hardware.Usb.UsbInterface usbInterface, global::Android.Hardware.Usb.UsbEndpoint usbEndpoint) : this (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// JNI constructor signature: four object parameters, UsbDevice, UsbDeviceConnection,
		// UsbInterface and UsbEndpoint in that order, and V for a void result. It must match the
		// Java constructor exactly, or the method lookup fails.
		const string __id = "(Landroid/hardware/usb/UsbDevice;Landroid/hardware/usb/UsbDeviceConnection;Landroid/hardware/usb/UsbInterface;Landroid/hardware/usb/UsbEndpoint;)V";

		// Skips creation if a Java object is already bound to this wrapper, so one wrapper never
		// creates a second Java instance.
		if (Handle != IntPtr.Zero)
			return;

		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		// A null managed argument is sent as IntPtr.Zero, which Java receives as null; otherwise
		// the wrapper's raw handle is passed. Casting to object first makes the null test a plain
		// reference comparison.
		__args [0] = new JniArgumentValue ((object)usbDevice == null ? IntPtr.Zero : ((global::Java.Lang.Object)usbDevice).Handle);
		__args [1] = new JniArgumentValue ((object)usbDeviceConnection == null ? IntPtr.Zero : ((global::Java.Lang.Object)usbDeviceConnection).Handle);
		__args [2] = new JniArgumentValue ((object)usbInterface == null ? IntPtr.Zero : ((global::Java.Lang.Object)usbInterface).Handle);
		__args [3] = new JniArgumentValue ((object)usbEndpoint == null ? IntPtr.Zero : ((global::Java.Lang.Object)usbEndpoint).Handle);
		// The object is made in two steps around SetHandle. StartCreateInstance returns a
		// reference to a new Java object for the runtime type of this. FinishCreateInstance
		// completes construction with the same signature and arguments once the wrapper is bound.
		var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
		// TransferLocalRef hands the local reference to the wrapper, which takes ownership of it.
		// From here on the wrapper's Handle is the reference to use.
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		// Only raw handles went into __args. These calls keep the four managed wrappers reachable
		// until the Java constructor has returned, so none can be collected and release its Java
		// reference in the middle of the call.
		GC.KeepAlive (usbDevice);
		GC.KeepAlive (usbDeviceConnection);
		GC.KeepAlive (usbInterface);
		GC.KeepAlive (usbEndpoint);
	}

	/// <summary>
	/// Read-only. Each read calls into Java again, because nothing is cached on the managed side.
	/// </summary>
	public unsafe string DeviceAddress {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='getDeviceAddress' and count(parameter)=0]"
		[Register ("getDeviceAddress", "()Ljava/lang/String;", "GetGetDeviceAddressHandler")]
		get {
			// The signature ()Ljava/lang/String; means no parameters and a java.lang.String
			// result.
			const string __id = "getDeviceAddress.()Ljava/lang/String;";
			// Null is passed for the arguments because the Java method takes none. The call is
			// dispatched virtually on the Java object and returns a local reference.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Turns the Java string into a managed string, and TransferLocalRef frees the local
			// reference once it has been read.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public unsafe string ManufacturerName {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='getManufacturerName' and count(parameter)=0]"
		[Register ("getManufacturerName", "()Ljava/lang/String;", "GetGetManufacturerNameHandler")]
		get {
			// Same pattern as DeviceAddress: a parameterless Java getter whose String result
			// becomes a managed string, with the local reference released by TransferLocalRef.
			const string __id = "getManufacturerName.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public unsafe string ProductName {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='getProductName' and count(parameter)=0]"
		[Register ("getProductName", "()Ljava/lang/String;", "GetGetProductNameHandler")]
		get {
			// A parameterless String getter again. Only the name in the key differs from the two
			// getters above.
			const string __id = "getProductName.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Returns the UsbDevice that the Java object reports, wrapped as a managed peer.
	/// </summary>
	public unsafe global::Android.Hardware.Usb.UsbDevice UsbDevice {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='getUsbDevice' and count(parameter)=0]"
		[Register ("getUsbDevice", "()Landroid/hardware/usb/UsbDevice;", "GetGetUsbDeviceHandler")]
		get {
			// The return type in the signature is the Android UsbDevice class, so the result is
			// wrapped as that type rather than read as a string.
			const string __id = "getUsbDevice.()Landroid/hardware/usb/UsbDevice;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetObject wraps the returned local reference in a managed peer of the requested type
			// and takes ownership of the reference. It can hand back an existing wrapper for the
			// same Java object.
			return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Marked Obsolete with the message "deprecated". The getter still calls Java and returns the
	/// endpoint that the Java object reports.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	public unsafe global::Android.Hardware.Usb.UsbEndpoint UsbEndpoint {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='getUsbEndpoint' and count(parameter)=0]"
		[Register ("getUsbEndpoint", "()Landroid/hardware/usb/UsbEndpoint;", "GetGetUsbEndpointHandler")]
		get {
			const string __id = "getUsbEndpoint.()Landroid/hardware/usb/UsbEndpoint;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Same conversion as UsbDevice, but typed as UsbEndpoint.
			return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbEndpoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Marked Obsolete like UsbEndpoint. It returns the interface that the Java object reports.
	/// </summary>
	[global::System.Obsolete ("deprecated")]
	public unsafe global::Android.Hardware.Usb.UsbInterface UsbInterface {
		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='getUsbInterface' and count(parameter)=0]"
		[Register ("getUsbInterface", "()Landroid/hardware/usb/UsbInterface;", "GetGetUsbInterfaceHandler")]
		get {
			const string __id = "getUsbInterface.()Landroid/hardware/usb/UsbInterface;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the local reference as a UsbInterface peer and takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Android.Hardware.Usb.UsbInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='resume' and count(parameter)=0]"
	[Register ("resume", "()V", "")]
	public unsafe void Resume ()
	{
		// Takes no arguments and returns nothing. Its counterpart by name is Suspend, but the
		// managed side keeps no flag, so any suspended or resumed state lives only in the Java
		// object.
		const string __id = "resume.()V";
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiActiveSensing' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiActiveSensing", "(I)V", "")]
	public unsafe void SendMidiActiveSensing (int cable)
	{
		// The signature (I)V means one int parameter and a void result. This call is made
		// non-virtually, so it is resolved on this class's Java type instead of being dispatched
		// on the object's runtime class.
		const string __id = "sendMidiActiveSensing.(I)V";
		// One slot, for the cable number. stackalloc puts the argument block on the stack, so it
		// needs no freeing and lasts only for this call.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiCableEvents' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiCableEvents", "(IIII)V", "")]
	public unsafe void SendMidiCableEvents (int cable, int byte1, int byte2, int byte3)
	{
		// The signature (IIII)V means four ints and a void result. The values go in the order
		// cable, byte1, byte2, byte3, with no range check here; each int is passed through
		// unchanged.
		const string __id = "sendMidiCableEvents.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (byte1);
		__args [2] = new JniArgumentValue (byte2);
		__args [3] = new JniArgumentValue (byte3);
		// Dispatched virtually on the Java object, like the other multi-argument send methods.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiChannelAftertouch' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("sendMidiChannelAftertouch", "(III)V", "")]
	public unsafe void SendMidiChannelAftertouch (int cable, int channel, int pressure)
	{
		// The signature (III)V carries cable, channel and pressure. JNI binds arguments by
		// position, so the slot order must follow the Java parameter order.
		const string __id = "sendMidiChannelAftertouch.(III)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (pressure);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiContinue' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiContinue", "(I)V", "")]
	public unsafe void SendMidiContinue (int cable)
	{
		// Like SendMidiActiveSensing: a single cable argument, called non-virtually.
		const string __id = "sendMidiContinue.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiControlChange' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiControlChange", "(IIII)V", "")]
	public unsafe void SendMidiControlChange (int cable, int channel, int function, int value)
	{
		// Sends cable, channel, function and value as four ints, in that order.
		const string __id = "sendMidiControlChange.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (function);
		__args [3] = new JniArgumentValue (value);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiMessage' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiMessage", "(IIII)V", "")]
	public unsafe void SendMidiMessage (int cable, int byte1, int byte2, int byte3)
	{
		// Same (IIII)V shape as SendMidiCableEvents but bound to sendMidiMessage. The two differ
		// only in the name part of the lookup key.
		const string __id = "sendMidiMessage.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (byte1);
		__args [2] = new JniArgumentValue (byte2);
		__args [3] = new JniArgumentValue (byte3);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiMiscellaneousFunctionCodes' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiMiscellaneousFunctionCodes", "(IIII)V", "")]
	public unsafe void SendMidiMiscellaneousFunctionCodes (int cable, int byte1, int byte2, int byte3)
	{
		// Also (IIII)V. The three values after the cable are passed as given, with no masking to
		// byte range.
		const string __id = "sendMidiMiscellaneousFunctionCodes.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (byte1);
		__args [2] = new JniArgumentValue (byte2);
		__args [3] = new JniArgumentValue (byte3);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiNoteOff' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiNoteOff", "(IIII)V", "")]
	public unsafe void SendMidiNoteOff (int cable, int channel, int note, int velocity)
	{
		// Shares the (IIII)V signature with SendMidiNoteOn, so only the name in the key picks
		// which Java method runs.
		const string __id = "sendMidiNoteOff.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (note);
		__args [3] = new JniArgumentValue (velocity);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiNoteOn' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiNoteOn", "(IIII)V", "")]
	public unsafe void SendMidiNoteOn (int cable, int channel, int note, int velocity)
	{
		// Argument order is cable, channel, note, velocity. Swapping note and velocity here would
		// not be caught, because both are plain ints.
		const string __id = "sendMidiNoteOn.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (note);
		__args [3] = new JniArgumentValue (velocity);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiPitchWheel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("sendMidiPitchWheel", "(III)V", "")]
	public unsafe void SendMidiPitchWheel (int cable, int channel, int amount)
	{
		// The amount travels as one int. It is not split into MIDI data bytes here.
		const string __id = "sendMidiPitchWheel.(III)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (amount);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiPolyphonicAftertouch' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendMidiPolyphonicAftertouch", "(IIII)V", "")]
	public unsafe void SendMidiPolyphonicAftertouch (int cable, int channel, int note, int pressure)
	{
		// Four ints: cable, channel, note and pressure.
		const string __id = "sendMidiPolyphonicAftertouch.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (note);
		__args [3] = new JniArgumentValue (pressure);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiProgramChange' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("sendMidiProgramChange", "(III)V", "")]
	public unsafe void SendMidiProgramChange (int cable, int channel, int program)
	{
		// Three ints: cable, channel and program number.
		const string __id = "sendMidiProgramChange.(III)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (program);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiReset' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiReset", "(I)V", "")]
	public unsafe void SendMidiReset (int cable)
	{
		// Single cable argument, called non-virtually like the other one-argument system messages.
		const string __id = "sendMidiReset.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiSingleByte' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("sendMidiSingleByte", "(II)V", "")]
	public unsafe void SendMidiSingleByte (int cable, int byte1)
	{
		// The signature (II)V means two ints. byte1 is passed as an int, so values outside byte
		// range reach Java unchanged.
		const string __id = "sendMidiSingleByte.(II)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (byte1);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiSongPositionPointer' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("sendMidiSongPositionPointer", "(II)V", "")]
	public unsafe void SendMidiSongPositionPointer (int cable, int position)
	{
		// The position travels as one int. Any split into data bytes is left to the Java method.
		const string __id = "sendMidiSongPositionPointer.(II)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (position);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiSongSelect' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("sendMidiSongSelect", "(II)V", "")]
	public unsafe void SendMidiSongSelect (int cable, int song)
	{
		// Non-virtual call with cable and song number.
		const string __id = "sendMidiSongSelect.(II)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (song);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiStart' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiStart", "(I)V", "")]
	public unsafe void SendMidiStart (int cable)
	{
		// One-argument call; only the method name in the key sets it apart from SendMidiStop,
		// SendMidiContinue and the others of this shape.
		const string __id = "sendMidiStart.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiStop' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiStop", "(I)V", "")]
	public unsafe void SendMidiStop (int cable)
	{
		// Same shape as SendMidiStart.
		const string __id = "sendMidiStop.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiSystemCommonMessage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
	[Register ("sendMidiSystemCommonMessage", "(I[B)V", "")]
	public unsafe void SendMidiSystemCommonMessage (int cable, byte[] bytes)
	{
		// The signature (I[B)V means an int and a Java byte[] parameter.
		const string __id = "sendMidiSystemCommonMessage.(I[B)V";
		// NewArray copies the managed bytes into a new Java byte[] and returns a local reference
		// to it.
		IntPtr native_bytes = JNIEnv.NewArray (bytes);
		// The finally block makes the copy-back and the local-reference release run even if the
		// Java call throws.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cable);
			__args [1] = new JniArgumentValue (native_bytes);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// When bytes is null, the cleanup is skipped, so nothing is copied back or deleted.
			if (bytes != null) {
				// Copies the Java array back into bytes, so any change the Java method made to the
				// contents is seen by the caller. The local reference is then deleted, so repeated
				// calls do not pile up local references.
				JNIEnv.CopyArray(native_bytes, bytes);
				JNIEnv.DeleteLocalRef (native_bytes);
				// Keeps bytes reachable until the copy-back is done.
				GC.KeepAlive (bytes);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiSystemExclusive' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
	[Register ("sendMidiSystemExclusive", "(I[B)V", "")]
	public unsafe void SendMidiSystemExclusive (int cable, byte[] systemExclusive)
	{
		// Same (I[B)V shape and array handling as SendMidiSystemCommonMessage, bound to a
		// different Java name.
		const string __id = "sendMidiSystemExclusive.(I[B)V";
		// Creates the Java copy of the message bytes that the call will read.
		IntPtr native_systemExclusive = JNIEnv.NewArray (systemExclusive);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cable);
			__args [1] = new JniArgumentValue (native_systemExclusive);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// Like the array method above, a null array skips the copy-back and delete.
			if (systemExclusive != null) {
				// Writes the Java array's contents back into systemExclusive, then frees the local
				// reference.
				JNIEnv.CopyArray(native_systemExclusive, systemExclusive);
				JNIEnv.DeleteLocalRef (native_systemExclusive);
				GC.KeepAlive (systemExclusive);
			}
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiTimeCodeQuarterFrame' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("sendMidiTimeCodeQuarterFrame", "(II)V", "")]
	public unsafe void SendMidiTimeCodeQuarterFrame (int cable, int timing)
	{
		// Non-virtual (II)V call. The timing value is passed as a single int.
		const string __id = "sendMidiTimeCodeQuarterFrame.(II)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (timing);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiTimingClock' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiTimingClock", "(I)V", "")]
	public unsafe void SendMidiTimingClock (int cable)
	{
		// A single cable argument, called non-virtually.
		const string __id = "sendMidiTimingClock.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendMidiTuneRequest' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("sendMidiTuneRequest", "(I)V", "")]
	public unsafe void SendMidiTuneRequest (int cable)
	{
		// Same one-argument, non-virtual shape as SendMidiTimingClock.
		const string __id = "sendMidiTuneRequest.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (cable);
		_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendNRPNMessage' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendNRPNMessage", "(IIII)V", "")]
	public unsafe void SendNRPNMessage (int cable, int channel, int function, int value)
	{
		// The four-int overload. C# chooses between the overloads by argument count, and each
		// overload carries its own JNI signature key.
		const string __id = "sendNRPNMessage.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (function);
		__args [3] = new JniArgumentValue (value);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendNRPNMessage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
	[Register ("sendNRPNMessage", "(IIIII)V", "")]
	public unsafe void SendNRPNMessage (int cable, int channel, int functionMSB, int functionLSB, int value)
	{
		// The five-int overload takes the function number as two parts. For example,
		// SendNRPNMessage(0, 0, 1, 2, 64) matches this overload and looks up the key
		// sendNRPNMessage.(IIIII)V.
		const string __id = "sendNRPNMessage.(IIIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [5];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (functionMSB);
		__args [3] = new JniArgumentValue (functionLSB);
		__args [4] = new JniArgumentValue (value);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendRPNMessage' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("sendRPNMessage", "(IIII)V", "")]
	public unsafe void SendRPNMessage (int cable, int channel, int function, int value)
	{
		// The four-int RPN overload, with the same structure as its NRPN counterpart.
		const string __id = "sendRPNMessage.(IIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [4];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (function);
		__args [3] = new JniArgumentValue (value);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='sendRPNMessage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
	[Register ("sendRPNMessage", "(IIIII)V", "")]
	public unsafe void SendRPNMessage (int cable, int channel, int functionMSB, int functionLSB, int value)
	{
		// The five-int RPN overload, with the function split into functionMSB and functionLSB. The
		// key sendRPNMessage.(IIIII)V keeps it apart from the four-int form.
		const string __id = "sendRPNMessage.(IIIII)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [5];
		__args [0] = new JniArgumentValue (cable);
		__args [1] = new JniArgumentValue (channel);
		__args [2] = new JniArgumentValue (functionMSB);
		__args [3] = new JniArgumentValue (functionLSB);
		__args [4] = new JniArgumentValue (value);
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.device']/class[@name='MidiOutputDevice']/method[@name='suspend' and count(parameter)=0]"
	[Register ("suspend", "()V", "")]
	public unsafe void Suspend ()
	{
		// The counterpart of Resume. It takes no arguments and is dispatched virtually on the Java
		// object.
		const string __id = "suspend.()V";
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

}
}
