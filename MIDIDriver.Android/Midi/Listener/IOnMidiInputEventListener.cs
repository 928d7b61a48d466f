/*
 * Declares the managed face of a Java listener that receives decoded MIDI input events, each one
 * delivered with the MidiInputDevice it came from followed by int or byte array values. Every
 * member's Register attribute pairs a Java method name with a JNI descriptor and names a connector
 * on IOnMidiInputEventListenerInvoker in MIDIDriver.Android, and Java calls into managed code are
 * routed through that connector. Two Java names, onMidiNRPNReceived and onMidiRPNReceived, are
 * overloaded by argument count, so they are matched by descriptor, not by name alone. Implementers
 * need a Java peer, since the interface extends IJavaObject.
 */
using System;
using Android.Runtime;

namespace JP.Valtelio.Driver.Midi.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver.midi.listener']/interface[@name='OnMidiInputEventListener']"
	[Register ("jp/valtelio/driver/midi/listener/OnMidiInputEventListener", "", "JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker")]
	public interface IOnMidiInputEventListener : IJavaObject, IDisposable
	{

		/// <summary>
		/// Descriptor (L...MidiInputDevice;I)V: the device and one int, with no return value;
		/// several transport and timing callbacks below share this shape.
		/// </summary>
		[Register ("onMidiActiveSensing", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiActiveSensing_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiActiveSensing (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Four ints follow the device (IIII), in descriptor order p1 to p4; roles come from the
		/// Java side, not from the parameter names.
		/// </summary>
		[Register ("onMidiCableEvents", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiCableEvents_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiCableEvents (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Three ints follow the device here, one fewer than for note or control change events.
		/// </summary>
		[Register ("onMidiChannelAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiChannelAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiChannelAftertouch (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Same one-int shape as OnMidiActiveSensing; only the Java name and connector differ.
		/// </summary>
		[Register ("onMidiContinue", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiContinue_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiContinue (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		[Register ("onMidiControlChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiControlChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiControlChange (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Four-int shape, the same as OnMidiCableEvents.
		/// </summary>
		[Register ("onMidiMiscellaneousFunctionCodes", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiMiscellaneousFunctionCodes_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiMiscellaneousFunctionCodes (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Four-int overload of onMidiNRPNReceived; the five-int overload below shares this Java
		/// name, so only the IIII descriptor binds this member to the right Java method.
		/// </summary>
		[Register ("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiNRPNReceived (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Registers the same Java name as the line above, but with IIIII; the managed name
		/// onMidiNRPNReceivedMSBLSB and its connector keep it apart from OnMidiNRPNReceived, so
		/// changing either descriptor would bind a callback to the wrong overload.
		/// </summary>
		[Register ("onMidiNRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetonMidiNRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void onMidiNRPNReceivedMSBLSB (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Four ints after the device, the same shape as OnMidiNoteOn; they are told apart only by
		/// Java name and connector.
		/// </summary>
		[Register ("onMidiNoteOff", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOff_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiNoteOff (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		[Register ("onMidiNoteOn", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiNoteOn_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiNoteOn (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Three ints follow the device, as for OnMidiChannelAftertouch and OnMidiProgramChange.
		/// </summary>
		[Register ("onMidiPitchWheel", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiPitchWheel_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiPitchWheel (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Four ints after the device, matching the note callbacks' descriptor.
		/// </summary>
		[Register ("onMidiPolyphonicAftertouch", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiPolyphonicAftertouch_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiPolyphonicAftertouch (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		[Register ("onMidiProgramChange", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;III)V", "GetOnMidiProgramChange_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiProgramChange (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3);

		/// <summary>
		/// Four-int overload of onMidiRPNReceived; like the NRPN pair, it is matched to Java by its
		/// IIII descriptor.
		/// </summary>
		[Register ("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V", "GetOnMidiRPNReceived_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiRPNReceived (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4);

		/// <summary>
		/// Five-int overload sharing the Java name onMidiRPNReceived; it keeps the lower-case
		/// managed name onMidiRPNReceivedMSBLSB, and its connector is distinct from the four-int
		/// one.
		/// </summary>
		[Register ("onMidiRPNReceived", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIIII)V", "GetonMidiRPNReceivedMSBLSB_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIIIIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void onMidiRPNReceivedMSBLSB (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5);

		/// <summary>
		/// Device plus a single int.
		/// </summary>
		[Register ("onMidiReset", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiReset_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiReset (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Two ints follow the device (II).
		/// </summary>
		[Register ("onMidiSingleByte", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSingleByte_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiSingleByte (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// Two-int shape, shared with OnMidiSongSelect, OnMidiSingleByte and
		/// OnMidiTimeCodeQuarterFrame.
		/// </summary>
		[Register ("onMidiSongPositionPointer", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSongPositionPointer_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiSongPositionPointer (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		[Register ("onMidiSongSelect", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiSongSelect_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiSongSelect (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// One-int shape; OnMidiStart, OnMidiStop and OnMidiContinue differ only in Java name.
		/// </summary>
		[Register ("onMidiStart", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiStart_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiStart (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		[Register ("onMidiStop", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiStop_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiStop (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// I[B maps to int p1 followed by byte[] p2.
		/// </summary>
		[Register ("onMidiSystemCommonMessage", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemCommonMessage_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiSystemCommonMessage (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

		/// <summary>
		/// Same descriptor as OnMidiSystemCommonMessage; only the Java name separates them.
		/// </summary>
		[Register ("onMidiSystemExclusive", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I[B)V", "GetOnMidiSystemExclusive_Ljp_valtelio_driver_midi_device_MidiInputDevice_IarrayBHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiSystemExclusive (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2);

		/// <summary>
		/// Device plus two ints.
		/// </summary>
		[Register ("onMidiTimeCodeQuarterFrame", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;II)V", "GetOnMidiTimeCodeQuarterFrame_Ljp_valtelio_driver_midi_device_MidiInputDevice_IIHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiTimeCodeQuarterFrame (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2);

		/// <summary>
		/// Device plus one int, like the other single-int callbacks.
		/// </summary>
		[Register ("onMidiTimingClock", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiTimingClock_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiTimingClock (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

		/// <summary>
		/// Last of the one-int callbacks, registered like OnMidiActiveSensing.
		/// </summary>
		[Register ("onMidiTuneRequest", "(Ljp/valtelio/driver/midi/device/MidiInputDevice;I)V", "GetOnMidiTuneRequest_Ljp_valtelio_driver_midi_device_MidiInputDevice_IHandler:JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListenerInvoker, MIDIDriver.Android")]
		void OnMidiTuneRequest (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1);

	}
}
