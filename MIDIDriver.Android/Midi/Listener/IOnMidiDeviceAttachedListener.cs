/*
 * Binds a Java listener for device attach notices: one obsolete callback that takes a raw
 * UsbDevice and two that take MIDI input or output device objects. Java calls reach each member
 * through the connector named in its Register attribute on IOnMidiDeviceAttachedListenerInvoker.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver.Midi.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver.midi.listener']/interface[@name='OnMidiDeviceAttachedListener']"
	[Register ("jp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener", "", "JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerInvoker")]
	public interface IOnMidiDeviceAttachedListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// Obsolete makes C# code that calls this member get a compiler warning, but implementers
		/// must still provide it because it stays part of the interface.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler:JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerInvoker, MIDIDriver.Android")]
		void OnDeviceAttached (Android.Hardware.Usb.UsbDevice p0);

		[Register ("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler:JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerInvoker, MIDIDriver.Android")]
		void OnMidiInputDeviceAttached (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		/// <summary>
		/// Takes a MidiOutputDevice, unlike the input variant above.
		/// </summary>
		[Register ("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler:JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerInvoker, MIDIDriver.Android")]
		void OnMidiOutputDeviceAttached (JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

	}
}
