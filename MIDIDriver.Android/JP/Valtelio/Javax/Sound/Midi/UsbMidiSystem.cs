/*
 * Exposes the Java class UsbMidiSystem to .NET code as a managed peer, so callers can create it
 * from an Android Context, call initialize and terminate, and pass USB and MIDI device attach and
 * detach events to it. Every method works the same way: it packs its argument into a one-slot JNI
 * argument array, sends null as a Java null, and calls the Java method named by its
 * name-and-signature key through the shared _members table. The managed side holds no state beyond
 * the Java handle, so all behaviour lives in the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Util;
using JP.Valtelio.Driver.Midi.Listener;
using Android.Hardware.Usb;
using JP.Valtelio.Driver.Midi.Device;

namespace JP.Valtelio.Javax.Sound.Midi {
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java wrapper for this type, because the Java
	/// class it maps to already exists under this JNI name.
	/// </summary>
	[global::Android.Runtime.Register("jp/valtelio/javax/sound/midi/UsbMidiSystem", DoNotGenerateAcw=true)]
	public sealed class UsbMidiSystem : global::Java.Lang.Object, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener {
		/// <summary>
		/// This is one table shared by all instances. It resolves the Java class and caches method
		/// and constructor IDs, keyed by the "name.signature" strings used below, so each lookup
		/// happens once.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/javax/sound/midi/UsbMidiSystem", typeof (UsbMidiSystem));

		/// <summary>
		/// `new` hides the base class's class_ref, so code in this type gets the JNI class handle
		/// of UsbMidiSystem rather than of java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares against these threshold values to decide whether a call targets
		/// this exact Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor wraps an existing Java reference instead of creating a new object. The
		/// transfer argument decides whether the wrapper takes over the reference and later
		/// releases it.
		/// </summary>
		internal UsbMidiSystem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/constructor[@name='UsbMidiSystem' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe UsbMidiSystem (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// A nonzero handle means the Java object already exists and is bound to this wrapper,
			// so creating it again would make a second, orphaned Java instance.
			if (Handle != IntPtr.Zero)
				return;
				
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// This creates the Java instance for the runtime type. Passing GetType() lets a
				// managed subclass map to its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is bound before the Java constructor runs, so any callback made
				// during construction can find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This runs the Java constructor with the Context argument on the instance created
				// above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// This keeps the Context wrapper from being collected, which would release its
				// handle while Java still uses it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='initialize' and count(parameter)=0]"
		[Register ("initialize", "()V", "")]
		public unsafe void Initialize ()
		{
			const string __id = "initialize.()V";
			// A null argument pointer is passed because the Java method takes no parameters.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='onDeviceAttached' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
		[Register ("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "")]
		public unsafe void OnDeviceAttached (global::Android.Hardware.Usb.UsbDevice usbDevice)
		{
			const string __id = "onDeviceAttached.(Landroid/hardware/usb/UsbDevice;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null device becomes IntPtr.Zero, which Java receives as null. The null check
			// happens in Java, not here.
			__args [0] = new JniArgumentValue ((usbDevice == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usbDevice).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// The wrapper must stay reachable until the call returns, or its Java reference could
			// be released while the method still runs.
			GC.KeepAlive (usbDevice);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='onDeviceDetached' and count(parameter)=1 and parameter[1][@type='android.hardware.usb.UsbDevice']]"
		[Register ("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "")]
		public unsafe void OnDeviceDetached (global::Android.Hardware.Usb.UsbDevice usbDevice)
		{
			const string __id = "onDeviceDetached.(Landroid/hardware/usb/UsbDevice;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((usbDevice == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usbDevice).Handle);
			// This has the same dispatch as OnDeviceAttached; only the method key differs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (usbDevice);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='onMidiInputDeviceAttached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice']]"
		[Register ("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "")]
		public unsafe void OnMidiInputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice)
		{
			const string __id = "onMidiInputDeviceAttached.(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// These device types are already Java peers, so their Handle is read directly without
			// a cast.
			__args [0] = new JniArgumentValue ((midiInputDevice == null) ? IntPtr.Zero : midiInputDevice.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (midiInputDevice);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='onMidiInputDeviceDetached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiInputDevice']]"
		[Register ("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "")]
		public unsafe void OnMidiInputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice midiInputDevice)
		{
			const string __id = "onMidiInputDeviceDetached.(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((midiInputDevice == null) ? IntPtr.Zero : midiInputDevice.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (midiInputDevice);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='onMidiOutputDeviceAttached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiOutputDevice']]"
		[Register ("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "")]
		public unsafe void OnMidiOutputDeviceAttached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice)
		{
			const string __id = "onMidiOutputDeviceAttached.(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((midiOutputDevice == null) ? IntPtr.Zero : midiOutputDevice.Handle);
			// This dispatches by virtual lookup on the Java object, so a Java override of this
			// method would run instead.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (midiOutputDevice);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='onMidiOutputDeviceDetached' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.device.MidiOutputDevice']]"
		[Register ("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "")]
		public unsafe void OnMidiOutputDeviceDetached (global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice midiOutputDevice)
		{
			const string __id = "onMidiOutputDeviceDetached.(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((midiOutputDevice == null) ? IntPtr.Zero : midiOutputDevice.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (midiOutputDevice);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.javax.sound.midi']/class[@name='UsbMidiSystem']/method[@name='terminate' and count(parameter)=0]"
		[Register ("terminate", "()V", "")]
		public unsafe void Terminate ()
		{
			const string __id = "terminate.()V";
			// The effect of calling this before Initialize, or twice, depends entirely on the Java
			// implementation.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
