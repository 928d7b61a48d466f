/*
 * Wraps an existing Java Android service class through JNI, so that managed code can bind to it,
 * suspend and resume it, read its output device and receive incoming MIDI messages as .NET events.
 * Each member forwards to the Java method with the matching name and signature through the shared
 * peer-member table. Arguments are passed as JNI handles, and returned references are wrapped as
 * managed objects. All of the events share one listener implementor held through a weak reference.
 * The first handler added for any event creates that implementor and registers it with the Java
 * service, and it is unregistered once it no longer holds any handlers. The nested binder hands
 * back the service from Java's getService, with a callback path so that Java can reach a managed
 * override of that getter.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using JP.Valtelio.Driver.Midi.Device;
using JP.Valtelio.Driver.Midi.Listener;

namespace JP.Valtelio.Driver.Midi.Service
{
	/// <summary>
	/// DoNotGenerateAcw tells the Xamarin.Android build that the Java class named here already
	/// exists. It should use that class rather than emit its own Java wrapper, so the JNI name must
	/// match the Java class exactly.
	/// </summary>
	[Register("jp/valtelio/driver/midi/service/SingleMidiService", DoNotGenerateAcw = true)]
	public sealed class SingleMidiService : Android.App.Service
	{
		/// <summary>
		/// Caches the Java class reference and the method IDs for this type. Every constructor,
		/// property and method below goes through it, and the Java class name is the key for each
		/// lookup.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("jp/valtelio/driver/midi/service/SingleMidiService", typeof(SingleMidiService));

		/// <summary>
		/// Weak reference to the single listener implementor shared by every MIDI event below.
		/// EventHelper creates it when it is absent or has been collected, and clears it when the
		/// last handler is removed. Because the reference is weak, this field does not by itself
		/// keep the implementor alive.
		/// </summary>
		private WeakReference weak_implementor_SetOnMidiInputEventListener;

		/// <summary>
		/// Handle of the Java class, exposed for other code in the assembly that needs the raw
		/// class reference.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets Java.Lang.Object tell a call on this exact type
		/// apart from a call on a managed subclass. This type is sealed, so the two always match
		/// here.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped, for example by GetObject. The transfer
		/// value says whether this wrapper takes over the incoming reference or leaves it with the
		/// caller.
		/// </summary>
		internal SingleMidiService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe SingleMidiService() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and is tied to this wrapper, so
			// creating a second one would leak it.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split into two steps so that the handle can be attached to this wrapper
			// before the Java constructor runs. Any callback from Java during construction can
			// then find this managed instance.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// Takes ownership of the local reference, which SetHandle turns into a handle that
			// lives for the wrapper's lifetime.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		public unsafe MidiOutputDevice MidiOutputDevice
		{
			[Register("getMidiOutputDevice", "()Ljp/valtelio/driver/midi/device/MidiOutputDevice;", "GetGetMidiOutputDeviceHandler")]
			get
			{
				// Calls the Java getter with no arguments and receives a local JNI reference to
				// the device object.
				var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getMidiOutputDevice.()Ljp/valtelio/driver/midi/device/MidiOutputDevice;", this, null);
				// The wrapper takes ownership of the local reference, so it is released here and
				// not leaked on the JNI frame.
				return Java.Lang.Object.GetObject<MidiOutputDevice>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
		public override unsafe IBinder OnBind(Intent intent)
		{
			// A one-slot argument buffer on the stack, which needs no heap allocation or pinning
			// during the JNI call.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null intent is passed to Java as a zero handle, so Java receives null rather than
			// an error being thrown here.
			args[0] = new JniArgumentValue(intent == null ? IntPtr.Zero : intent.Handle);
			var result = _members.InstanceMethods.InvokeAbstractObjectMethod("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, args);
			IBinder binder = Java.Lang.Object.GetObject<IBinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the intent wrapper reachable until the native call has returned. Otherwise the
			// collector could finalize it and release its handle while Java is still using it.
			GC.KeepAlive(intent);
			return binder;
		}

		[Register("resume", "()V", "")]
		public unsafe void Resume()
		{
			// Forwards to the Java resume method. It passes no arguments and returns nothing, and
			// any state change happens on the Java side.
			_members.InstanceMethods.InvokeAbstractVoidMethod("resume.()V", this, null);
		}

		[Register("setOnMidiInputEventListener", "(Ljp/valtelio/driver/midi/listener/OnMidiInputEventListener;)V", "")]
		public unsafe void SetOnMidiInputEventListener(IOnMidiInputEventListener midiInputEventListener)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null listener becomes a zero handle, which the remove accessors rely on to
			// unregister. A non-null listener must derive from Java.Lang.Object, or this cast
			// throws InvalidCastException before Java is called.
			args[0] = new JniArgumentValue(midiInputEventListener == null ? IntPtr.Zero : ((Java.Lang.Object)midiInputEventListener).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod("setOnMidiInputEventListener.(Ljp/valtelio/driver/midi/listener/OnMidiInputEventListener;)V", this, args);
			// Keeps the listener wrapper alive until Java has received and stored its handle.
			GC.KeepAlive(midiInputEventListener);
		}

		[Register("suspend", "()V", "")]
		public unsafe void Suspend()
		{
			// Forwards to the Java suspend method, the counterpart of Resume, with no arguments
			// and no return value.
			_members.InstanceMethods.InvokeAbstractVoidMethod("suspend.()V", this, null);
		}

		/// <summary>
		/// Every event in this class follows the same pattern: it adds or removes a delegate on one
		/// handler property of the shared implementor. The implementor is registered with Java
		/// through SetOnMidiInputEventListener, so handlers for different events share one Java
		/// listener.
		/// </summary>
		public event EventHandler<MidiActiveSensingEventArgs> MidiActiveSensing
		{
			add
			{
				// If the weak reference holds no live implementor, EventHelper builds one with the
				// factory method, stores it in the weak reference and passes it to
				// SetOnMidiInputEventListener. It then attaches this handler to the implementor.
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiActiveSensingHandler += value);
			}
			remove
			{
				// Detaches this handler from the implementor. When __IsEmpty reports that no
				// handlers remain on any event, EventHelper calls the lambda to pass null to Java
				// and clears the weak reference.
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiActiveSensingHandler -= value);
			}
		}

		/// <summary>
		/// Shares the same implementor as MidiActiveSensing. Adding here does not register a second
		/// Java listener while the first is still alive.
		/// </summary>
		public event EventHandler<MidiCableEventsEventArgs> MidiCableEvents
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiCableEventsHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiCableEventsHandler -= value);
			}
		}

		public event EventHandler<MidiChannelAftertouchEventArgs> MidiChannelAftertouch
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiChannelAftertouchHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiChannelAftertouchHandler -= value);
			}
		}

		public event EventHandler<MidiContinueEventArgs> MidiContinue
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiContinueHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiContinueHandler -= value);
			}
		}

		public event EventHandler<MidiControlChangeEventArgs> MidiControlChange
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiControlChangeHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiControlChangeHandler -= value);
			}
		}

		public event EventHandler<MidiMiscellaneousFunctionCodesEventArgs> MidiMiscellaneousFunctionCodes
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiMiscellaneousFunctionCodesHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiMiscellaneousFunctionCodesHandler -= value);
			}
		}

		public event EventHandler<MidiNRPNReceivedEventArgs> MidiNRPNReceived
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiNRPNReceivedHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiNRPNReceivedHandler -= value);
			}
		}

		public event EventHandler<MidiInputNRPNReceivedMSBLSBEventArgs> MidiInputNRPNReceivedMSBLSB
		{
			add
			{
				// The implementor's handler property for this event starts with a lowercase
				// letter, unlike most of the others, so it must be spelled exactly as shown.
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.onMidiNRPNReceivedMSBLSBHandler += value);
			}
			remove
			{
				// Removal uses the same lowercase property as the add accessor. If the two
				// differed, the handler would never be detached and the implementor would never
				// become empty.
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.onMidiNRPNReceivedMSBLSBHandler -= value);
			}
		}

		public event EventHandler<MidiNoteOffEventArgs> MidiNoteOff
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiNoteOffHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiNoteOffHandler -= value);
			}
		}

		/// <summary>
		/// Note-on and note-off are separate events, each with its own handler slot on the same
		/// implementor.
		/// </summary>
		public event EventHandler<MidiNoteOnEventArgs> MidiNoteOn
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiNoteOnHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiNoteOnHandler -= value);
			}
		}

		public event EventHandler<MidiPitchWheelEventArgs> MidiPitchWheel
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiPitchWheelHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiPitchWheelHandler -= value);
			}
		}

		public event EventHandler<MidiPolyphonicAftertouchEventArgs> MidiPolyphonicAftertouch
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiPolyphonicAftertouchHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiPolyphonicAftertouchHandler -= value);
			}
		}

		public event EventHandler<MidiProgramChangeEventArgs> MidiProgramChange
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiProgramChangeHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiProgramChangeHandler -= value);
			}
		}

		public event EventHandler<MidiRPNReceivedEventArgs> MidiRPNReceived
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiRPNReceivedHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiRPNReceivedHandler -= value);
			}
		}

		public event EventHandler<MidiInputRPNReceivedMSBLSBEventArgs> MidiInputRPNReceivedMSBLSB
		{
			add
			{
				// Like the NRPN variant above, this uses a lowercase handler property name.
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.onMidiRPNReceivedMSBLSBHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.onMidiRPNReceivedMSBLSBHandler -= value);
			}
		}

		/// <summary>
		/// This event and the remaining ones follow the same shared-implementor pattern. Removing
		/// the last handler from any one of them unregisters the Java listener only if every other
		/// event is also empty.
		/// </summary>
		public event EventHandler<MidiResetEventArgs> MidiReset
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiResetHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiResetHandler -= value);
			}
		}

		public event EventHandler<MidiSingleByteEventArgs> MidiSingleByte
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiSingleByteHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiSingleByteHandler -= value);
			}
		}

		public event EventHandler<MidiSongPositionPointerEventArgs> MidiSongPositionPointer
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiSongPositionPointerHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiSongPositionPointerHandler -= value);
			}
		}

		public event EventHandler<MidiSongSelectEventArgs> MidiSongSelect
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiSongSelectHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiSongSelectHandler -= value);
			}
		}

		public event EventHandler<MidiStartEventArgs> MidiStart
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiStartHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiStartHandler -= value);
			}
		}

		public event EventHandler<MidiStopEventArgs> MidiStop
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiStopHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiStopHandler -= value);
			}
		}

		public event EventHandler<MidiSystemCommonMessageEventArgs> MidiSystemCommonMessage
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiSystemCommonMessageHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiSystemCommonMessageHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove pattern, bound to the implementor's system-exclusive handler slot.
		/// </summary>
		public event EventHandler<MidiSystemExclusiveEventArgs> MidiSystemExclusive
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiSystemExclusiveHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiSystemExclusiveHandler -= value);
			}
		}

		public event EventHandler<MidiTimeCodeQuarterFrameEventArgs> MidiTimeCodeQuarterFrame
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiTimeCodeQuarterFrameHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiTimeCodeQuarterFrameHandler -= value);
			}
		}

		public event EventHandler<MidiTimingClockEventArgs> MidiTimingClock
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiTimingClockHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiTimingClockHandler -= value);
			}
		}

		/// <summary>
		/// The last event in the class. Its remove accessor can still be the one that unregisters
		/// the shared Java listener.
		/// </summary>
		public event EventHandler<MidiTuneRequestEventArgs> MidiTuneRequest
		{
			add
			{
				EventHelper.AddEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					__CreateIOnMidiInputEventListenerImplementor,
					SetOnMidiInputEventListener,
					h => h.OnMidiTuneRequestHandler += value);
			}
			remove
			{
				EventHelper.RemoveEventHandler<IOnMidiInputEventListener, IOnMidiInputEventListenerImplementor>(
					ref weak_implementor_SetOnMidiInputEventListener,
					IOnMidiInputEventListenerImplementor.__IsEmpty,
					listener => SetOnMidiInputEventListener(null),
					h => h.OnMidiTuneRequestHandler -= value);
			}
		}

		/// <summary>
		/// The factory EventHelper calls when no live implementor exists. It passes this service to
		/// the implementor's constructor, so every new implementor is tied to this instance.
		/// </summary>
		private IOnMidiInputEventListenerImplementor __CreateIOnMidiInputEventListenerImplementor()
		{
			return new IOnMidiInputEventListenerImplementor(this);
		}

		/// <summary>
		/// Maps to the Java inner class LocalBinder, which, as its JNI name with $ shows, is nested
		/// in the service class.
		/// </summary>
		[Register("jp/valtelio/driver/midi/service/SingleMidiService$LocalBinder", DoNotGenerateAcw = true)]
		public class LocalBinder : Binder
		{
			internal static readonly JniPeerMembers _members = new XAPeerMembers("jp/valtelio/driver/midi/service/SingleMidiService$LocalBinder", typeof(LocalBinder));

			/// <summary>
			/// A cached delegate for the native getService callback, shared by all instances and
			/// created at most once in the normal case.
			/// </summary>
			private static Delegate cb_getService;

			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping an existing Java binder object, for example by GetObject in
			/// n_GetService. It is protected so that subclasses can chain to it.
			/// </summary>
			protected LocalBinder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "(Ljp/valtelio/driver/midi/service/SingleMidiService;)V", "")]
			public unsafe LocalBinder(SingleMidiService __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Builds the constructor signature from the enclosing type's JNI name, because an
				// inner-class constructor takes the outer instance as its first parameter. The
				// signature is the same for every instance, and it is computed before the early
				// return even when that return makes it unused.
				string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
				// If a handle already exists, the Java object has been created and is bound to
				// this wrapper, so no second instance is made.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// The outer service is passed as a handle, and a null service becomes a zero
				// handle.
				args[0] = new JniArgumentValue(__self == null ? IntPtr.Zero : __self.Handle);
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
				// Keeps the service wrapper alive until both creation steps have used its handle.
				GC.KeepAlive(__self);
			}

			/// <summary>
			/// Named in the Register attribute on the Service getter. It supplies the delegate that
			/// Java invokes when getService is called on an object whose class is a managed
			/// subclass.
			/// </summary>
			private static Delegate GetGetServiceHandler()
			{
				// Created lazily and then reused. Because the delegate is stored in a static
				// field, it is not collected while Java still holds the native function pointer.
				if (cb_getService == null)
					cb_getService = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetService));
				return cb_getService;
			}

			/// <summary>
			/// Java calls this with the JNI environment and the Java object, and the result must be
			/// a JNI object reference.
			/// </summary>
			private static IntPtr n_GetService(IntPtr jnienv, IntPtr native__this)
			{
				// Uses DoNotTransfer because the reference belongs to the JNI caller, and this
				// wrapper must not release it.
				LocalBinder binder = Java.Lang.Object.GetObject<LocalBinder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the virtual Service property, so a managed override runs. It then returns
				// a new local reference for Java to own, or a zero handle if the service is null.
				return JNIEnv.ToLocalJniHandle(binder.Service);
			}

			public virtual unsafe SingleMidiService Service
			{
				[Register("getService", "()Ljp/valtelio/driver/midi/service/SingleMidiService;", "GetGetServiceHandler")]
				get
				{
					// Virtual dispatch through the peer members makes a non-virtual call when the
					// runtime type is a managed subclass. This keeps an overriding Service that
					// calls base from looping back through n_GetService.
					var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getService.()Ljp/valtelio/driver/midi/service/SingleMidiService;", this, null);
					// Takes ownership of the returned local reference and gives back the managed
					// service wrapper.
					return Java.Lang.Object.GetObject<SingleMidiService>(result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
