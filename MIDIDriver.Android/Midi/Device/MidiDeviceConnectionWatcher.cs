/*
 * Wraps a Java class as a managed peer so .NET code can build it and call its two void methods
 * over JNI. The constructor creates the Java object from a context, a USB manager and two listener
 * objects, each passed as a raw handle. The other methods look up Java methods by name and
 * signature. The shared _members table backs class_ref, ThresholdClass and ThresholdType, so every
 * call resolves against the same Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore

namespace JP.Valtelio.Driver.Midi.Device {

	[global::Android.Runtime.Register ("jp/valtelio/driver/midi/device/MidiDeviceConnectionWatcher", DoNotGenerateAcw=true)]
	public sealed class MidiDeviceConnectionWatcher : global::Java.Lang.Object {


		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
		/// that handle.
		/// </summary>
		internal MidiDeviceConnectionWatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table keyed by the Java class name; all instance calls and type lookups below go
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/midi/device/MidiDeviceConnectionWatcher", typeof (MidiDeviceConnectionWatcher));

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/hardware/usb/UsbManager;Ljp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener;Ljp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListener;)V", "")]
		public unsafe MidiDeviceConnectionWatcher (global::Android.Content.Context? context, global::Android.Hardware.Usb.UsbManager? usbManager, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener? deviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener? deviceDetachedListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this peer already has a Java object, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			
		
			const string __id = "(Landroid/content/Context;Landroid/hardware/usb/UsbManager;Ljp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener;Ljp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListener;)V";
			try {
				// Four slots in the order of the signature in __id; a null argument is sent as
				// IntPtr.Zero, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((usbManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usbManager).Handle);
				__args [2] = new JniArgumentValue ((deviceAttachedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceAttachedListener).Handle);
				__args [3] = new JniArgumentValue ((deviceDetachedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deviceDetachedListener).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is attached between the start and finish steps, so the peer owns the
				// new object's local reference before creation completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each managed argument alive until the JNI call returns, so the raw handles
				// passed in stay valid.
				GC.KeepAlive (context);
				GC.KeepAlive (usbManager);
				GC.KeepAlive (deviceAttachedListener);
				GC.KeepAlive (deviceDetachedListener);
			}
		}

		[global::Android.Runtime.Register ("checkConnectedDevicesImmediately", "()V", "")]
		public unsafe void CheckConnectedDevicesImmediately ()
		{
			const string __id = "checkConnectedDevicesImmediately.()V";
			// Calls the Java method with no arguments, dispatched on the Java object itself.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			const string __id = "stop.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
		
	}
}
