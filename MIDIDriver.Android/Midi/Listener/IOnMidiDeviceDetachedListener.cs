/*
 * Binds a Java listener for device detach notices, mirroring the attach listener: one obsolete
 * UsbDevice callback and two for MIDI input and output devices. Each member reaches managed code
 * through the connector on IOnMidiDeviceDetachedListenerInvoker named in its Register attribute.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver.Midi.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver.midi.listener']/interface[@name='OnMidiDeviceDetachedListener']"
	[Register ("jp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListener", "", "JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerInvoker")]
	public interface IOnMidiDeviceDetachedListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// The Obsolete attribute only warns C# callers; an implementing class still has to define
		/// this member.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler:JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerInvoker, MIDIDriver.Android")]
		void OnDeviceDetached (Android.Hardware.Usb.UsbDevice p0);

		[Register ("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler:JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerInvoker, MIDIDriver.Android")]
		void OnMidiInputDeviceDetached (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		/// <summary>
		/// Takes a MidiOutputDevice, so it cannot share one handler signature with
		/// OnMidiInputDeviceDetached.
		/// </summary>
		[Register ("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler:JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerInvoker, MIDIDriver.Android")]
		void OnMidiOutputDeviceDetached (JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

	}
}
