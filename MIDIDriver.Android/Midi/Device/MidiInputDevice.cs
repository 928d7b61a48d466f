/*
 * Exposes a Java MIDI input device object to C# by forwarding every member through JNI to the Java
 * class it is registered against. Construction hands four USB objects to the Java constructor. The
 * getters and the Resume, Suspend and SetMidiEventListener methods invoke the Java instance
 * methods by name and signature. The C# events share one listener object, which is created and
 * registered with the Java side on the first subscription and cleared once its last handler is
 * removed. The nested thread type only wraps Java objects that already exist.
 */
using System;
using Android.Hardware.Usb;
using Android.Runtime;
using Java.Interop;
using JP.Valtelio.Driver.Midi.Listener;

namespace JP.Valtelio.Driver.Midi.Device {
	/// <summary>
	/// MIDI input device.
	/// </summary>
	[global::Android.Runtime.Register ("jp/valtelio/driver/midi/device/MidiInputDevice", DoNotGenerateAcw=true)]
	public sealed class MidiInputDevice : global::Java.Lang.Object {

		/// <summary>
		/// Must match the Java constructor's parameter list exactly, since it is used both to start
		/// and to finish creating the Java instance.
		/// </summary>
		const string ConstructorSignature = "(Landroid/hardware/usb/UsbDevice;Landroid/hardware/usb/UsbDeviceConnection;Landroid/hardware/usb/UsbInterface;Landroid/hardware/usb/UsbEndpoint;)V";

		/// <summary>
		/// One static table per class, keyed by the Java class name, through which every field and
		/// method lookup is resolved; each "name.signature" string passed to it must name a real
		/// Java member or the call fails at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/midi/device/MidiInputDevice", typeof (MidiInputDevice));

		/// <summary>
		/// Weak reference to the single listener implementor shared by all events below; being
		/// weak, it does not keep that implementor alive from the managed side, so a collected
		/// implementor is replaced by a new one on the next subscription.
		/// </summary>
		WeakReference weak_implementor_SetMidiEventListener;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI class and managed type to the Java.Lang.Object base, which
		/// compares them against the runtime type when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// this wrapper takes over the given reference or must make its own.
		/// </summary>
		internal MidiInputDevice (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/hardware/usb/UsbDevice;Landroid/hardware/usb/UsbDeviceConnection;Landroid/hardware/usb/UsbInterface;Landroid/hardware/usb/UsbEndpoint;)V", "")]
		public unsafe MidiInputDevice (UsbDevice usbDevice, UsbDeviceConnection usbDeviceConnection, UsbInterface usbInterface, UsbEndpoint usbEndpoint)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached to this wrapper, a second Java object must not be
			// created, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [4];
			// A null managed argument is passed to Java as a null reference.
			args [0] = new JniArgumentValue (usbDevice == null ? IntPtr.Zero : usbDevice.Handle);
			args [1] = new JniArgumentValue (usbDeviceConnection == null ? IntPtr.Zero : usbDeviceConnection.Handle);
			args [2] = new JniArgumentValue (usbInterface == null ? IntPtr.Zero : usbInterface.Handle);
			args [3] = new JniArgumentValue (usbEndpoint == null ? IntPtr.Zero : usbEndpoint.Handle);

			// Java object creation is split in two: StartCreateInstance allocates the object and
			// returns a local reference. SetHandle then binds that reference to this wrapper,
			// taking ownership of it, before FinishCreateInstance runs the Java constructor with
			// the same arguments. Any Java callback made during construction can therefore already
			// find this managed peer.
			JniObjectReference created = _members.InstanceMethods.StartCreateInstance (ConstructorSignature, GetType (), args);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (ConstructorSignature, this, args);

			// Keeps the managed wrappers reachable until the JNI calls have finished, so their
			// handles, copied into args above, are not released mid-call.
			GC.KeepAlive (usbDevice);
			GC.KeepAlive (usbDeviceConnection);
			GC.KeepAlive (usbInterface);
			GC.KeepAlive (usbEndpoint);
		}

		public unsafe string DeviceAddress {
			[global::Android.Runtime.Register ("getDeviceAddress", "()Ljava/lang/String;", "GetGetDeviceAddressHandler")]
			get {
				// The call returns a local reference that GetString takes over and releases after
				// copying the characters into a managed string.
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getDeviceAddress.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string ManufacturerName {
			[global::Android.Runtime.Register ("getManufacturerName", "()Ljava/lang/String;", "GetGetManufacturerNameHandler")]
			get {
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getManufacturerName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string ProductName {
			[global::Android.Runtime.Register ("getProductName", "()Ljava/lang/String;", "GetGetProductNameHandler")]
			get {
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getProductName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe UsbDevice UsbDevice {
			[global::Android.Runtime.Register ("getUsbDevice", "()Landroid/hardware/usb/UsbDevice;", "GetGetUsbDeviceHandler")]
			get {
				// GetObject takes over the returned local reference and yields a managed UsbDevice
				// wrapper for it.
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getUsbDevice.()Landroid/hardware/usb/UsbDevice;", this, null);
				return global::Java.Lang.Object.GetObject<UsbDevice> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Marked obsolete; the getter still forwards to the Java method.
		/// </summary>
		[Obsolete ("deprecated")]
		public unsafe UsbEndpoint UsbEndpoint {
			[global::Android.Runtime.Register ("getUsbEndpoint", "()Landroid/hardware/usb/UsbEndpoint;", "GetGetUsbEndpointHandler")]
			get {
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getUsbEndpoint.()Landroid/hardware/usb/UsbEndpoint;", this, null);
				return global::Java.Lang.Object.GetObject<UsbEndpoint> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Obsolete ("deprecated")]
		public unsafe UsbInterface UsbInterface {
			[global::Android.Runtime.Register ("getUsbInterface", "()Landroid/hardware/usb/UsbInterface;", "GetGetUsbInterfaceHandler")]
			get {
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getUsbInterface.()Landroid/hardware/usb/UsbInterface;", this, null);
				return global::Java.Lang.Object.GetObject<UsbInterface> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("resume", "()V", "")]
		public unsafe void Resume ()
		{
			// Takes no arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("resume.()V", this, null);
		}

		[global::Android.Runtime.Register ("setMidiEventListener", "(Ljp/valtelio/driver/midi/listener/OnMidiInputEventListener;)V", "")]
		public unsafe void SetMidiEventListener (IOnMidiInputEventListener midiEventListener)
		{
			// A listener must be a Java.Lang.Object to have a JNI handle; any other implementation
			// fails the cast with InvalidCastException. Passing null clears the Java listener with
			// a null reference. Calling this directly bypasses
			// weak_implementor_SetMidiEventListener, which tracks only the implementor the events
			// below register.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (midiEventListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) midiEventListener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setMidiEventListener.(Ljp/valtelio/driver/midi/listener/OnMidiInputEventListener;)V", this, args);
			GC.KeepAlive (midiEventListener);
		}

		[global::Android.Runtime.Register ("suspend", "()V", "")]
		public unsafe void Suspend ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("suspend.()V", this, null);
		}

		/// <summary>
		/// Shared by every event's add accessor. If no live implementor is held, one is created by
		/// __CreateIOnMidiInputEventListenerImplementor, registered through SetMidiEventListener
		/// and stored weakly. Then attach adds the caller's handler to it. The first subscription
		/// to any event therefore registers the listener once, and later subscriptions only add
		/// handlers.
		/// </summary>
		void AddListenerHandler (Action<IOnMidiInputEventListenerImplementor> attach)
		{
			EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor> (
				ref weak_implementor_SetMidiEventListener,
				__CreateIOnMidiInputEventListenerImplementor,
				SetMidiEventListener,
				attach);
		}

		/// <summary>
		/// Shared by every event's remove accessor. detach removes the handler from the held
		/// implementor. Once __IsEmpty reports that no handlers remain, the Java listener is
		/// cleared with SetMidiEventListener(null) and the weak reference is dropped.
		/// </summary>
		void RemoveListenerHandler (Action<IOnMidiInputEventListenerImplementor> detach)
		{
			EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor> (
				ref weak_implementor_SetMidiEventListener,
				IOnMidiInputEventListenerImplementor.__IsEmpty,
				listener => SetMidiEventListener (null),
				detach);
		}

		/// <summary>
		/// Each event adds or removes its handler on the matching handler field of the shared
		/// implementor, so subscribing to several events still uses a single Java listener.
		/// </summary>
		public event EventHandler<MidiActiveSensingEventArgs> MidiActiveSensing {
			add { AddListenerHandler (h => h.OnMidiActiveSensingHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiActiveSensingHandler -= value); }
		}

		public event EventHandler<MidiCableEventsEventArgs> MidiCableEvents {
			add { AddListenerHandler (h => h.OnMidiCableEventsHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiCableEventsHandler -= value); }
		}

		public event EventHandler<MidiChannelAftertouchEventArgs> MidiChannelAftertouch {
			add { AddListenerHandler (h => h.OnMidiChannelAftertouchHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiChannelAftertouchHandler -= value); }
		}

		public event EventHandler<MidiContinueEventArgs> MidiContinue {
			add { AddListenerHandler (h => h.OnMidiContinueHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiContinueHandler -= value); }
		}

		public event EventHandler<MidiControlChangeEventArgs> MidiControlChange {
			add { AddListenerHandler (h => h.OnMidiControlChangeHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiControlChangeHandler -= value); }
		}

		public event EventHandler<MidiMiscellaneousFunctionCodesEventArgs> MidiMiscellaneousFunctionCodes {
			add { AddListenerHandler (h => h.OnMidiMiscellaneousFunctionCodesHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiMiscellaneousFunctionCodesHandler -= value); }
		}

		public event EventHandler<MidiNRPNReceivedEventArgs> MidiNRPNReceived {
			add { AddListenerHandler (h => h.OnMidiNRPNReceivedHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiNRPNReceivedHandler -= value); }
		}

		/// <summary>
		/// This event and MidiInputRPNReceivedMSBLSB use handler fields whose names start in lower
		/// case; they must be referenced exactly as spelled.
		/// </summary>
		public event EventHandler<MidiInputNRPNReceivedMSBLSBEventArgs> MidiInputNRPNReceivedMSBLSB {
			add { AddListenerHandler (h => h.onMidiNRPNReceivedMSBLSBHandler += value); }
			remove { RemoveListenerHandler (h => h.onMidiNRPNReceivedMSBLSBHandler -= value); }
		}

		public event EventHandler<MidiNoteOffEventArgs> MidiNoteOff {
			add { AddListenerHandler (h => h.OnMidiNoteOffHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiNoteOffHandler -= value); }
		}

		public event EventHandler<MidiNoteOnEventArgs> MidiNoteOn {
			add { AddListenerHandler (h => h.OnMidiNoteOnHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiNoteOnHandler -= value); }
		}

		public event EventHandler<MidiPitchWheelEventArgs> MidiPitchWheel {
			add { AddListenerHandler (h => h.OnMidiPitchWheelHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiPitchWheelHandler -= value); }
		}

		public event EventHandler<MidiPolyphonicAftertouchEventArgs> MidiPolyphonicAftertouch {
			add { AddListenerHandler (h => h.OnMidiPolyphonicAftertouchHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiPolyphonicAftertouchHandler -= value); }
		}

		public event EventHandler<MidiProgramChangeEventArgs> MidiProgramChange {
			add { AddListenerHandler (h => h.OnMidiProgramChangeHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiProgramChangeHandler -= value); }
		}

		public event EventHandler<MidiRPNReceivedEventArgs> MidiRPNReceived {
			add { AddListenerHandler (h => h.OnMidiRPNReceivedHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiRPNReceivedHandler -= value); }
		}

		public event EventHandler<MidiInputRPNReceivedMSBLSBEventArgs> MidiInputRPNReceivedMSBLSB {
			add { AddListenerHandler (h => h.onMidiRPNReceivedMSBLSBHandler += value); }
			remove { RemoveListenerHandler (h => h.onMidiRPNReceivedMSBLSBHandler -= value); }
		}

		public event EventHandler<MidiResetEventArgs> MidiReset {
			add { AddListenerHandler (h => h.OnMidiResetHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiResetHandler -= value); }
		}

		public event EventHandler<MidiSingleByteEventArgs> MidiSingleByte {
			add { AddListenerHandler (h => h.OnMidiSingleByteHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiSingleByteHandler -= value); }
		}

		public event EventHandler<MidiSongPositionPointerEventArgs> MidiSongPositionPointer {
			add { AddListenerHandler (h => h.OnMidiSongPositionPointerHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiSongPositionPointerHandler -= value); }
		}

		public event EventHandler<MidiSongSelectEventArgs> MidiSongSelect {
			add { AddListenerHandler (h => h.OnMidiSongSelectHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiSongSelectHandler -= value); }
		}

		public event EventHandler<MidiStartEventArgs> MidiStart {
			add { AddListenerHandler (h => h.OnMidiStartHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiStartHandler -= value); }
		}

		public event EventHandler<MidiStopEventArgs> MidiStop {
			add { AddListenerHandler (h => h.OnMidiStopHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiStopHandler -= value); }
		}

		public event EventHandler<MidiSystemCommonMessageEventArgs> MidiSystemCommonMessage {
			add { AddListenerHandler (h => h.OnMidiSystemCommonMessageHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiSystemCommonMessageHandler -= value); }
		}

		public event EventHandler<MidiSystemExclusiveEventArgs> MidiSystemExclusive {
			add { AddListenerHandler (h => h.OnMidiSystemExclusiveHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiSystemExclusiveHandler -= value); }
		}

		public event EventHandler<MidiTimeCodeQuarterFrameEventArgs> MidiTimeCodeQuarterFrame {
			add { AddListenerHandler (h => h.OnMidiTimeCodeQuarterFrameHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiTimeCodeQuarterFrameHandler -= value); }
		}

		public event EventHandler<MidiTimingClockEventArgs> MidiTimingClock {
			add { AddListenerHandler (h => h.OnMidiTimingClockHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiTimingClockHandler -= value); }
		}

		public event EventHandler<MidiTuneRequestEventArgs> MidiTuneRequest {
			add { AddListenerHandler (h => h.OnMidiTuneRequestHandler += value); }
			remove { RemoveListenerHandler (h => h.OnMidiTuneRequestHandler -= value); }
		}

		/// <summary>
		/// Factory passed to AddListenerHandler; the implementor receives this device, and creation
		/// happens only when no live implementor is held.
		/// </summary>
		IOnMidiInputEventListenerImplementor __CreateIOnMidiInputEventListenerImplementor ()
		{
			return new IOnMidiInputEventListenerImplementor (this);
		}

		/// <summary>
		/// Receiving thread.
		/// </summary>
		[global::Android.Runtime.Register ("jp/valtelio/driver/midi/device/MidiInputDevice$WaiterThread", DoNotGenerateAcw=true)]
		public sealed class WaiterThread : global::Java.Lang.Thread {

			/// <summary>
			/// Separate member table for the nested Java class, resolved against its own binary
			/// name with the $ separator.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/midi/device/MidiInputDevice$WaiterThread", typeof (WaiterThread));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// As in the outer class, these report the nested class's JNI class and managed type to
			/// the base for dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, so managed code can wrap an existing Java thread object of
			/// this class but cannot create one.
			/// </summary>
			internal WaiterThread (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
		}
	}
}
