/*
 * Connects a Java MIDI input listener interface to .NET delegates. Each callback method takes a
 * MidiInputDevice plus integer or byte-array values, wraps them in the matching EventArgs object
 * and invokes the matching public handler field with the stored sender. The constructor creates
 * the Java peer through JNI and records the sender that every handler later receives. Handler
 * fields are independent, so a callback whose field is null does nothing, and __IsEmpty reports
 * whether any of them still holds a delegate.
 */
using System;

using Android.Runtime;

using JP.Valtelio.Driver.Midi.Listener;
using JP.Valtelio.Driver.Midi.Device;

namespace JP.Valtelio.Driver.Midi.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver.midi.listener']/interface[@name='OnMidiInputEventListener']"
	[global::Android.Runtime.Register ("mono/jp/valtelio/driver/midi/listener/OnMidiInputEventListenerImplementor")]
	internal sealed class IOnMidiInputEventListenerImplementor : global::Java.Lang.Object, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiInputEventListener {
		/// <summary>
		/// Set once in the constructor and passed unchanged as the sender argument of every handler
		/// invocation, so subscribers see this object rather than the implementor itself.
		/// </summary>
		object sender;

		/// <summary>
		/// The base constructor gets a new Java instance handle from StartCreateInstance, using the
		/// registered class name and the no-argument signature "()V". TransferLocalRef hands
		/// ownership of that local reference to the Java.Lang.Object base.
		/// </summary>
		public IOnMidiInputEventListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/jp/valtelio/driver/midi/listener/OnMidiInputEventListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Needs the Handle that the base constructor has just set, so it can only run inside
			// this body. It completes creation of the Java instance with the same "()V" signature
			// before the sender is stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// The handlers are plain public delegate fields rather than events, so callers attach with
		/// += and could also overwrite or clear them. Null means nobody is listening for that
		/// callback.
		/// </summary>
		public EventHandler<MidiActiveSensingEventArgs> OnMidiActiveSensingHandler;
		public void OnMidiActiveSensing (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			// The field is read once into a local, so the null check and the invocation use the
			// same delegate even if the field is cleared in between. Every callback below follows
			// this pattern.
			var __h = OnMidiActiveSensingHandler;
			// When no handler is attached, the callback returns without allocating the EventArgs
			// object, and the Java-side call is silently dropped.
			if (__h != null)
				__h (sender, new MidiActiveSensingEventArgs (p0, p1));
		}

		public EventHandler<MidiCableEventsEventArgs> OnMidiCableEventsHandler;
		/// <summary>
		/// All four integers are forwarded in their received order, p1 through p4, with no range
		/// checks or conversion in this class.
		/// </summary>
		public void OnMidiCableEvents (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiCableEventsHandler;
			if (__h != null)
				__h (sender, new MidiCableEventsEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiChannelAftertouchEventArgs> OnMidiChannelAftertouchHandler;
		public void OnMidiChannelAftertouch (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
		{
			var __h = OnMidiChannelAftertouchHandler;
			if (__h != null)
				__h (sender, new MidiChannelAftertouchEventArgs (p0, p1, p2, p3));
		}

		public EventHandler<MidiContinueEventArgs> OnMidiContinueHandler;
		public void OnMidiContinue (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			var __h = OnMidiContinueHandler;
			if (__h != null)
				__h (sender, new MidiContinueEventArgs (p0, p1));
		}

		public EventHandler<MidiControlChangeEventArgs> OnMidiControlChangeHandler;
		public void OnMidiControlChange (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiControlChangeHandler;
			if (__h != null)
				__h (sender, new MidiControlChangeEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiMiscellaneousFunctionCodesEventArgs> OnMidiMiscellaneousFunctionCodesHandler;
		public void OnMidiMiscellaneousFunctionCodes (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiMiscellaneousFunctionCodesHandler;
			if (__h != null)
				__h (sender, new MidiMiscellaneousFunctionCodesEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiNRPNReceivedEventArgs> OnMidiNRPNReceivedHandler;
		public void OnMidiNRPNReceived (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiNRPNReceivedHandler;
			if (__h != null)
				__h (sender, new MidiNRPNReceivedEventArgs (p0, p1, p2, p3, p4));
		}

		/// <summary>
		/// The name starts with a lower-case letter, unlike most fields here, and the same spelling
		/// appears in __IsEmpty. Renaming it means updating both places.
		/// </summary>
		public EventHandler<MidiInputNRPNReceivedMSBLSBEventArgs> onMidiNRPNReceivedMSBLSBHandler;
		/// <summary>
		/// This callback and onMidiRPNReceivedMSBLSB are the only ones that take five integers, p1
		/// through p5, after the device.
		/// </summary>
		public void onMidiNRPNReceivedMSBLSB (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
		{
			var __h = onMidiNRPNReceivedMSBLSBHandler;
			if (__h != null)
				__h (sender, new MidiInputNRPNReceivedMSBLSBEventArgs (p0, p1, p2, p3, p4, p5));
		}

		public EventHandler<MidiNoteOffEventArgs> OnMidiNoteOffHandler;
		public void OnMidiNoteOff (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiNoteOffHandler;
			if (__h != null)
				__h (sender, new MidiNoteOffEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiNoteOnEventArgs> OnMidiNoteOnHandler;
		public void OnMidiNoteOn (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiNoteOnHandler;
			if (__h != null)
				__h (sender, new MidiNoteOnEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiPitchWheelEventArgs> OnMidiPitchWheelHandler;
		public void OnMidiPitchWheel (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
		{
			var __h = OnMidiPitchWheelHandler;
			if (__h != null)
				__h (sender, new MidiPitchWheelEventArgs (p0, p1, p2, p3));
		}

		public EventHandler<MidiPolyphonicAftertouchEventArgs> OnMidiPolyphonicAftertouchHandler;
		public void OnMidiPolyphonicAftertouch (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiPolyphonicAftertouchHandler;
			if (__h != null)
				__h (sender, new MidiPolyphonicAftertouchEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiProgramChangeEventArgs> OnMidiProgramChangeHandler;
		public void OnMidiProgramChange (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3)
		{
			var __h = OnMidiProgramChangeHandler;
			if (__h != null)
				__h (sender, new MidiProgramChangeEventArgs (p0, p1, p2, p3));
		}

		public EventHandler<MidiRPNReceivedEventArgs> OnMidiRPNReceivedHandler;
		public void OnMidiRPNReceived (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			var __h = OnMidiRPNReceivedHandler;
			if (__h != null)
				__h (sender, new MidiRPNReceivedEventArgs (p0, p1, p2, p3, p4));
		}

		public EventHandler<MidiInputRPNReceivedMSBLSBEventArgs> onMidiRPNReceivedMSBLSBHandler;
		public void onMidiRPNReceivedMSBLSB (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5)
		{
			var __h = onMidiRPNReceivedMSBLSBHandler;
			if (__h != null)
				__h (sender, new MidiInputRPNReceivedMSBLSBEventArgs (p0, p1, p2, p3, p4, p5));
		}

		public EventHandler<MidiResetEventArgs> OnMidiResetHandler;
		/// <summary>
		/// Callbacks with a single integer after the device, such as this one and Start, Stop,
		/// Continue, TimingClock and TuneRequest, build their EventArgs from just p0 and p1.
		/// </summary>
		public void OnMidiReset (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			var __h = OnMidiResetHandler;
			if (__h != null)
				__h (sender, new MidiResetEventArgs (p0, p1));
		}

		public EventHandler<MidiSingleByteEventArgs> OnMidiSingleByteHandler;
		public void OnMidiSingleByte (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
		{
			var __h = OnMidiSingleByteHandler;
			if (__h != null)
				__h (sender, new MidiSingleByteEventArgs (p0, p1, p2));
		}

		public EventHandler<MidiSongPositionPointerEventArgs> OnMidiSongPositionPointerHandler;
		public void OnMidiSongPositionPointer (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
		{
			var __h = OnMidiSongPositionPointerHandler;
			if (__h != null)
				__h (sender, new MidiSongPositionPointerEventArgs (p0, p1, p2));
		}

		public EventHandler<MidiSongSelectEventArgs> OnMidiSongSelectHandler;
		public void OnMidiSongSelect (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
		{
			var __h = OnMidiSongSelectHandler;
			if (__h != null)
				__h (sender, new MidiSongSelectEventArgs (p0, p1, p2));
		}

		public EventHandler<MidiStartEventArgs> OnMidiStartHandler;
		public void OnMidiStart (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			var __h = OnMidiStartHandler;
			if (__h != null)
				__h (sender, new MidiStartEventArgs (p0, p1));
		}

		public EventHandler<MidiStopEventArgs> OnMidiStopHandler;
		public void OnMidiStop (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			var __h = OnMidiStopHandler;
			if (__h != null)
				__h (sender, new MidiStopEventArgs (p0, p1));
		}

		public EventHandler<MidiSystemCommonMessageEventArgs> OnMidiSystemCommonMessageHandler;
		/// <summary>
		/// The byte array is passed to the EventArgs constructor exactly as received. A null array
		/// is not checked here and reaches the handler only through whatever that constructor does
		/// with it.
		/// </summary>
		public void OnMidiSystemCommonMessage (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2)
		{
			var __h = OnMidiSystemCommonMessageHandler;
			if (__h != null)
				__h (sender, new MidiSystemCommonMessageEventArgs (p0, p1, p2));
		}

		public EventHandler<MidiSystemExclusiveEventArgs> OnMidiSystemExclusiveHandler;
		/// <summary>
		/// This callback uses the same device, integer and byte[] shape as
		/// OnMidiSystemCommonMessage, but it fills a different EventArgs type and field.
		/// </summary>
		public void OnMidiSystemExclusive (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, byte[] p2)
		{
			var __h = OnMidiSystemExclusiveHandler;
			if (__h != null)
				__h (sender, new MidiSystemExclusiveEventArgs (p0, p1, p2));
		}

		public EventHandler<MidiTimeCodeQuarterFrameEventArgs> OnMidiTimeCodeQuarterFrameHandler;
		/// <summary>
		/// This callback takes two integers after the device, like SingleByte, SongPositionPointer
		/// and SongSelect.
		/// </summary>
		public void OnMidiTimeCodeQuarterFrame (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1, int p2)
		{
			var __h = OnMidiTimeCodeQuarterFrameHandler;
			if (__h != null)
				__h (sender, new MidiTimeCodeQuarterFrameEventArgs (p0, p1, p2));
		}

		public EventHandler<MidiTimingClockEventArgs> OnMidiTimingClockHandler;
		/// <summary>
		/// Like every other callback, this one invokes only this field's delegate, so a handler
		/// attached elsewhere is never invoked for timing clock input.
		/// </summary>
		public void OnMidiTimingClock (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			var __h = OnMidiTimingClockHandler;
			if (__h != null)
				__h (sender, new MidiTimingClockEventArgs (p0, p1));
		}

		public EventHandler<MidiTuneRequestEventArgs> OnMidiTuneRequestHandler;
		/// <summary>
		/// This is the last callback. Any new callback added after it also needs its field added to
		/// the expression in __IsEmpty.
		/// </summary>
		public void OnMidiTuneRequest (JP.Valtelio.Driver.Midi.Device.MidiInputDevice p0, int p1)
		{
			var __h = OnMidiTuneRequestHandler;
			if (__h != null)
				__h (sender, new MidiTuneRequestEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true only when all 26 handler fields are null. For example, if only
		/// OnMidiNoteOnHandler is set, the result is false, and it becomes true again once that
		/// handler is removed and the field is null. A null value argument throws a
		/// NullReferenceException on the first field access.
		/// </summary>
		internal static bool __IsEmpty (IOnMidiInputEventListenerImplementor value)
		{
			// The && chain stops at the first non-null field. A field missing from this list would
			// let the listener count as empty even though a handler is still attached.
			return value.OnMidiActiveSensingHandler == null && value.OnMidiCableEventsHandler == null && value.OnMidiChannelAftertouchHandler == null && value.OnMidiContinueHandler == null && value.OnMidiControlChangeHandler == null && value.OnMidiMiscellaneousFunctionCodesHandler == null && value.OnMidiNRPNReceivedHandler == null && value.onMidiNRPNReceivedMSBLSBHandler == null && value.OnMidiNoteOffHandler == null && value.OnMidiNoteOnHandler == null && value.OnMidiPitchWheelHandler == null && value.OnMidiPolyphonicAftertouchHandler == null && value.OnMidiProgramChangeHandler == null && value.OnMidiRPNReceivedHandler == null && value.onMidiRPNReceivedMSBLSBHandler == null && value.OnMidiResetHandler == null && value.OnMidiSingleByteHandler == null && value.OnMidiSongPositionPointerHandler == null && value.OnMidiSongSelectHandler == null && value.OnMidiStartHandler == null && value.OnMidiStopHandler == null && value.OnMidiSystemCommonMessageHandler == null && value.OnMidiSystemExclusiveHandler == null && value.OnMidiTimeCodeQuarterFrameHandler == null && value.OnMidiTimingClockHandler == null && value.OnMidiTuneRequestHandler == null;
		}

	}
}
