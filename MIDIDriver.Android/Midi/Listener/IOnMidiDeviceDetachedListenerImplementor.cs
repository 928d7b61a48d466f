/*
 * Bridges a Java device-detach listener to managed events. The sealed implementor is a
 * Java-visible object whose three callbacks each wrap their argument in the matching EventArgs
 * type and raise the handler field for that callback. Every raise passes the sender fixed at
 * construction. A callback whose handler is null does nothing, and __IsEmpty reports when no
 * handler is left.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver.Midi.Listener
{
	/// <summary>
	/// Holds the UsbDevice given to OnDeviceDetached; P0 returns that same reference, null
	/// included.
	/// </summary>
	public class DeviceDetachedEventArgs : global::System.EventArgs {
		private Android.Hardware.Usb.UsbDevice p0;
		public DeviceDetachedEventArgs (Android.Hardware.Usb.UsbDevice p0)
		{
			this.p0 = p0;
		}

		public Android.Hardware.Usb.UsbDevice P0 {
			get { return p0; }
		}
	}
	/// <summary>
	/// The input and output variants hold the MidiInputDevice or MidiOutputDevice in the same way,
	/// set once by the constructor and never changed.
	/// </summary>
	public class MidiInputDeviceDetachedEventArgs : global::System.EventArgs {
		private JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0;
		public MidiInputDeviceDetachedEventArgs (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0)
		{
			this.p0 = p0;
		}

		public JP.Valtelio.Driver.Midi.Device.MidiInputDevice P0 {
			get { return p0; }
		}
	}
	public class MidiOutputDeviceDetachedEventArgs : global::System.EventArgs {
		private JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0;
		public MidiOutputDeviceDetachedEventArgs (JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0)
		{
			this.p0 = p0;
		}

		public JP.Valtelio.Driver.Midi.Device.MidiOutputDevice P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Register gives the Java side of this object its own class name, so Java code can hold it
	/// wherever the detach listener interface is expected.
	/// </summary>
	[Register ("mono/jp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListenerImplementor")]
	internal sealed class IOnMidiDeviceDetachedListenerImplementor : global::Java.Lang.Object, IOnMidiDeviceDetachedListener {
		object sender;

		/// <summary>
		/// StartCreateInstance allocates the Java object of the registered class and the base takes
		/// over its local reference. FinishCreateInstance then runs the "()V" constructor on that
		/// handle, and sender is stored only after that.
		/// </summary>
		public IOnMidiDeviceDetachedListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/jp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<DeviceDetachedEventArgs> OnDeviceDetachedHandler;
#pragma warning restore 0649

		public void OnDeviceDetached (Android.Hardware.Usb.UsbDevice p0)
		{
			// The handler is read once into a local, so a reassignment to null between the check
			// and the call cannot cause a null invocation.
			var __h = OnDeviceDetachedHandler;
			if (__h != null)
				__h (sender, new DeviceDetachedEventArgs (p0));
		}
#pragma warning disable 0649
		public EventHandler<MidiInputDeviceDetachedEventArgs> OnMidiInputDeviceDetachedHandler;
#pragma warning restore 0649

		public void OnMidiInputDeviceDetached (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0)
		{
			var __h = OnMidiInputDeviceDetachedHandler;
			if (__h != null)
				__h (sender, new MidiInputDeviceDetachedEventArgs (p0));
		}
#pragma warning disable 0649
		public EventHandler<MidiOutputDeviceDetachedEventArgs> OnMidiOutputDeviceDetachedHandler;
#pragma warning restore 0649

		public void OnMidiOutputDeviceDetached (JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0)
		{
			var __h = OnMidiOutputDeviceDetachedHandler;
			if (__h != null)
				__h (sender, new MidiOutputDeviceDetachedEventArgs (p0));
		}

		/// <summary>
		/// True only when all three handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (IOnMidiDeviceDetachedListenerImplementor value)
		{
			return value.OnDeviceDetachedHandler == null && value.OnMidiInputDeviceDetachedHandler == null && value.OnMidiOutputDeviceDetachedHandler == null;
		}
	}
}
