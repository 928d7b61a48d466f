/*
 * Declares the managed face of a Java callback interface that combines USB device attach and
 * detach notices, MIDI input and output device attach and detach notices, and incoming MIDI
 * messages in one handler. Each member's Register attribute ties it to a Java method name and a
 * JNI signature, and names a static connector method on IDeviceWatcherEventHandlerInvoker in the
 * MIDIDriver.Android assembly, through which Java calls reach the managed implementation. Because
 * the interface extends IJavaObject, an implementer must have a Java peer handle, and IDisposable
 * lets that peer be released.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver']/interface[@name='DeviceWatcherEventHandler']"
	[Register ("jp/valtelio/driver/DeviceWatcherEventHandler", "", "JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker")]
	public interface IDeviceWatcherEventHandler : IJavaObject, IDisposable
	{

		/// <summary>
		/// The descriptor (Landroid/hardware/usb/UsbDevice;)V means one UsbDevice argument and a
		/// void return; the Java name, descriptor and connector must match the Java side exactly,
		/// or the callback cannot be bound.
		/// </summary>
		[Register ("onDeviceAttached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceAttached_Landroid_hardware_usb_UsbDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnDeviceAttached (Android.Hardware.Usb.UsbDevice p0);

		/// <summary>
		/// Same shape as OnDeviceAttached; only the Java method name tells the two apart.
		/// </summary>
		[Register ("onDeviceDetached", "(Landroid/hardware/usb/UsbDevice;)V", "GetOnDeviceDetached_Landroid_hardware_usb_UsbDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnDeviceDetached (Android.Hardware.Usb.UsbDevice p0);

		/// <summary>
		/// IIII in the descriptor is four Java ints after the input device, passed as p1 to p4 in
		/// that order; the parameter names carry no meaning, so each int's role comes from the Java
		/// side.
		/// </summary>
		[Register ("onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiCableEvents (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Only three ints follow the device here (III), one fewer than the four-int callbacks
		/// around it.
		/// </summary>
		[Register ("onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiChannelAftertouch (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		[Register ("onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiControlChange (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		[Register ("onMidiInputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiInputDeviceAttached (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		[Register ("onMidiInputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V", "GetOnMidiInputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiInputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiInputDeviceDetached (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0);

		[Register ("onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiMiscellaneousFunctionCodes (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// This overload takes five ints (IIIII), while
		/// IOnMidiInputEventListener.OnMidiNRPNReceived takes four, so a class implementing both
		/// interfaces ends up with two overloads of this name.
		/// </summary>
		[Register ("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiNRPNReceived (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		[Register ("onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiNoteOff (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		[Register ("onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiNoteOn (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// The argument is a MidiOutputDevice, not a MidiInputDevice, so this cannot share a
		/// handler signature with OnMidiInputDeviceAttached.
		/// </summary>
		[Register ("onMidiOutputDeviceAttached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceAttached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiOutputDeviceAttached (JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

		[Register ("onMidiOutputDeviceDetached", "(Ljp/valtelio/driver/midi/device/MidiOutputDevice;)V", "GetOnMidiOutputDeviceDetached_Ljp_valtelio_driver_midi_device_MidiOutputDevice_Handler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiOutputDeviceDetached (JP.Valtelio.Driver.Midi.Device.MidiOutputDevice p0);

		[Register ("onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiPitchWheel (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		[Register ("onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiPolyphonicAftertouch (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		[Register ("onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiProgramChange (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Five ints follow the device, matching the five-int OnMidiNRPNReceived above rather than
		/// the four-int RPN callback in IOnMidiInputEventListener.
		/// </summary>
		[Register ("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiRPNReceived (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Carries only the device and a single int.
		/// </summary>
		[Register ("onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiReset (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		[Register ("onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiSingleByte (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// I[B means an int followed by a Java byte array, surfaced as int p1 and byte[] p2 in that
		/// order.
		/// </summary>
		[Register ("onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiSystemCommonMessage (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

		/// <summary>
		/// Same descriptor as OnMidiSystemCommonMessage; the two are told apart only by their Java
		/// method names and connectors.
		/// </summary>
		[Register ("onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler:JP.Valtelio.Driver.IDeviceWatcherEventHandlerInvoker, MIDIDriver.Android")]
		void OnMidiSystemExclusive (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

	}
}
