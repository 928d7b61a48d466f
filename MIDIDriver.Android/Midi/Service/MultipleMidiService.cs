/*
 * Exposes a Java MIDI service class, along with its nested binder, to C# by forwarding each member
 * to the matching Java method through JNI. Each wrapper looks up the Java method by its name and
 * signature in the shared static _members table, passes raw object handles as arguments, and wraps
 * any returned reference in a managed peer. The six device attach and detach events are layered on
 * the two listener setters. Each group of three events shares one weakly held listener object,
 * which is created on the first subscription and handed to the Java setter. LocalBinder lets a
 * bound client read back the service instance, and Java can also call its getService into managed
 * code through a registered callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Valtelio.Driver.Midi.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']"
	[global::Android.Runtime.Register ("jp/valtelio/driver/midi/service/MultipleMidiService", DoNotGenerateAcw=true)]
	public sealed class MultipleMidiService : global::Android.App.Service {
		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name, and every call in this class
		/// resolves methods through it; `new` hides the base class table so lookups resolve against
		/// this Java class and not Android's Service.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/midi/service/MultipleMidiService", typeof (MultipleMidiService));

		/// <summary>
		/// Raw handle of the Java class reference that _members holds, for code in this assembly
		/// that needs the jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime uses this table, instead of the base class's, for instance calls made on
		/// this object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this exact Java class and managed type so the
		/// runtime can tell whether an instance is of a derived type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		internal MultipleMidiService (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/constructor[@name='MultipleMidiService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MultipleMidiService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this wrapper, so running
			// the Java no-argument constructor again would create a second, unrelated Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			try {
				// Allocates the Java object and records the managed type before the Java
				// constructor runs, so callbacks made during construction can reach this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The wrapper takes ownership of the local reference and keeps its own reference,
				// so the handle stays valid after this JNI frame ends.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='getMidiInputDevices' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice> MidiInputDevices {
			[Register ("getMidiInputDevices", "()Ljava/util/Set;", "GetGetMidiInputDevicesHandler")]
			get {
				const string __id = "getMidiInputDevices.()Ljava/util/Set;";
				try {
					// Looks the method up by this key and always dispatches it through Java, so
					// the Java implementation decides which devices are in the set.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Wraps the returned java.util.Set without copying it into a managed
					// collection, so reads go through JNI to the live Java set; a null handle
					// gives a null result.
					return global::Android.Runtime.JavaSet<global::JP.Valtelio.Driver.Midi.Device.MidiInputDevice>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='getMidiOutputDevices' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice> MidiOutputDevices {
			[Register ("getMidiOutputDevices", "()Ljava/util/Set;", "GetGetMidiOutputDevicesHandler")]
			get {
				const string __id = "getMidiOutputDevices.()Ljava/util/Set;";
				try {
					// Same path as MidiInputDevices, but over the Java set of output devices.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaSet<global::JP.Valtelio.Driver.Midi.Device.MidiOutputDevice>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
		public override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
		{
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			try {
				// One stack-allocated JNI argument slot, which frees itself when the method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null intent is passed to Java as a null reference instead of throwing on
				// .Handle.
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Returns the existing managed peer for the Java binder if there is one, otherwise
				// a new wrapper, and takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the intent wrapper reachable until the Java call has returned, so a
				// collection cannot release its handle while Java is still using it.
				GC.KeepAlive (intent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "")]
		public unsafe void Resume ()
		{
			const string __id = "resume.()V";
			try {
				// No arguments and no result; any Java exception surfaces as a managed exception
				// from this call.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceAttachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceAttachedListener']]"
		[Register ("setOnMidiDeviceAttachedListener", "(Ljp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener;)V", "")]
		public unsafe void SetOnMidiDeviceAttachedListener (global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener midiDeviceAttachedListener)
		{
			const string __id = "setOnMidiDeviceAttachedListener.(Ljp/valtelio/driver/midi/listener/OnMidiDeviceAttachedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is forwarded as a null Java reference, which is what the remove accessors
				// of the attach events pass when the last handler is taken away.
				__args [0] = new JniArgumentValue ((midiDeviceAttachedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) midiDeviceAttachedListener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until the JNI call is done, for the same reason
				// as in OnBind.
				GC.KeepAlive (midiDeviceAttachedListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceDetachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceDetachedListener']]"
		[Register ("setOnMidiDeviceDetachedListener", "(Ljp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListener;)V", "")]
		public unsafe void SetOnMidiDeviceDetachedListener (global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener midiDeviceDetachedListener)
		{
			const string __id = "setOnMidiDeviceDetachedListener.(Ljp/valtelio/driver/midi/listener/OnMidiDeviceDetachedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((midiDeviceDetachedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) midiDeviceDetachedListener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (midiDeviceDetachedListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='suspend' and count(parameter)=0]"
		[Register ("suspend", "()V", "")]
		public unsafe void Suspend ()
		{
			const string __id = "suspend.()V";
			try {
				// Mirrors Resume, calling the Java suspend method with no arguments.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceAttachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceAttachedListener']]/parameter[1]"
		WeakReference weak_implementor_SetOnMidiDeviceAttachedListener;

		// Metadata.xml XPath event reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceAttachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceAttachedListener']]/parameter[1]"
		public event global::System.EventHandler<global::JP.Valtelio.Driver.Midi.Listener.DeviceAttachedEventArgs> DeviceAttached {
			// If the weakly held listener is gone or was never made, the helper creates one
			// through the factory and hands it to SetOnMidiDeviceAttachedListener; it then adds
			// this handler to that listener's DeviceAttached delegate.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceAttachedListener,
						__CreateIOnMidiDeviceAttachedListenerImplementor,
						SetOnMidiDeviceAttachedListener,
						__h => __h.OnDeviceAttachedHandler += value);
			}
			// Removes the handler from the shared listener; once __IsEmpty reports that it holds
			// no handlers for any of the three attach events, a null listener is set on the Java
			// side.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceAttachedListener,
						global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor.__IsEmpty,
						__v => SetOnMidiDeviceAttachedListener (null),
						__h => __h.OnDeviceAttachedHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceAttachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceAttachedListener']]/parameter[1]"
		public event global::System.EventHandler<global::JP.Valtelio.Driver.Midi.Listener.MidiInputDeviceAttachedEventArgs> MidiInputDeviceAttached {
			// Shares weak_implementor_SetOnMidiDeviceAttachedListener with DeviceAttached and
			// MidiOutputDeviceAttached, so subscribing here after DeviceAttached reuses the same
			// Java listener instead of registering a second one.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceAttachedListener,
						__CreateIOnMidiDeviceAttachedListenerImplementor,
						SetOnMidiDeviceAttachedListener,
						__h => __h.OnMidiInputDeviceAttachedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceAttachedListener,
						global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor.__IsEmpty,
						__v => SetOnMidiDeviceAttachedListener (null),
						__h => __h.OnMidiInputDeviceAttachedHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceAttachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceAttachedListener']]/parameter[1]"
		public event global::System.EventHandler<global::JP.Valtelio.Driver.Midi.Listener.MidiOutputDeviceAttachedEventArgs> MidiOutputDeviceAttached {
			// Third user of the shared attach listener; each event keeps its handlers in its own
			// delegate on that one object.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceAttachedListener,
						__CreateIOnMidiDeviceAttachedListenerImplementor,
						SetOnMidiDeviceAttachedListener,
						__h => __h.OnMidiOutputDeviceAttachedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceAttachedListener,
						global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor.__IsEmpty,
						__v => SetOnMidiDeviceAttachedListener (null),
						__h => __h.OnMidiOutputDeviceAttachedHandler -= value);
			}
		}


		/// <summary>
		/// Factory used by the add accessors; the listener gets this service as its sender, so
		/// handlers receive the service as their sender argument.
		/// </summary>
		global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor __CreateIOnMidiDeviceAttachedListenerImplementor ()
		{
			return new global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceAttachedListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceDetachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceDetachedListener']]/parameter[1]"
		WeakReference weak_implementor_SetOnMidiDeviceDetachedListener;

		// Metadata.xml XPath event reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceDetachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceDetachedListener']]/parameter[1]"
		public event global::System.EventHandler<global::JP.Valtelio.Driver.Midi.Listener.DeviceDetachedEventArgs> DeviceDetached {
			// Same pattern as DeviceAttached, but over the detach listener and its own weak
			// reference, so the attach and detach registrations are set up and torn down
			// separately.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceDetachedListener,
						__CreateIOnMidiDeviceDetachedListenerImplementor,
						SetOnMidiDeviceDetachedListener,
						__h => __h.OnDeviceDetachedHandler += value);
			}
			// The Java detach listener is set to null only when the removal leaves all three
			// detach events with no handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceDetachedListener,
						global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor.__IsEmpty,
						__v => SetOnMidiDeviceDetachedListener (null),
						__h => __h.OnDeviceDetachedHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceDetachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceDetachedListener']]/parameter[1]"
		public event global::System.EventHandler<global::JP.Valtelio.Driver.Midi.Listener.MidiInputDeviceDetachedEventArgs> MidiInputDeviceDetached {
			// Shares the detach listener with DeviceDetached and MidiOutputDeviceDetached.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceDetachedListener,
						__CreateIOnMidiDeviceDetachedListenerImplementor,
						SetOnMidiDeviceDetachedListener,
						__h => __h.OnMidiInputDeviceDetachedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceDetachedListener,
						global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor.__IsEmpty,
						__v => SetOnMidiDeviceDetachedListener (null),
						__h => __h.OnMidiInputDeviceDetachedHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService']/method[@name='setOnMidiDeviceDetachedListener' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.listener.OnMidiDeviceDetachedListener']]/parameter[1]"
		public event global::System.EventHandler<global::JP.Valtelio.Driver.Midi.Listener.MidiOutputDeviceDetachedEventArgs> MidiOutputDeviceDetached {
			// Last of the three events that rely on the shared detach listener.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceDetachedListener,
						__CreateIOnMidiDeviceDetachedListenerImplementor,
						SetOnMidiDeviceDetachedListener,
						__h => __h.OnMidiOutputDeviceDetachedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListener, global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor> (
						ref weak_implementor_SetOnMidiDeviceDetachedListener,
						global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor.__IsEmpty,
						__v => SetOnMidiDeviceDetachedListener (null),
						__h => __h.OnMidiOutputDeviceDetachedHandler -= value);
			}
		}


		/// <summary>
		/// Factory for the detach listener, passing this service as its sender.
		/// </summary>
		global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor __CreateIOnMidiDeviceDetachedListenerImplementor ()
		{
			return new global::JP.Valtelio.Driver.Midi.Listener.IOnMidiDeviceDetachedListenerImplementor (this);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService.LocalBinder']"
		[global::Android.Runtime.Register ("jp/valtelio/driver/midi/service/MultipleMidiService$LocalBinder", DoNotGenerateAcw=true)]
		public class LocalBinder : global::Android.OS.Binder {
			/// <summary>
			/// Separate lookup table for the nested Java class, whose name uses the $ separator for
			/// inner classes.
			/// </summary>
			internal new static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("jp/valtelio/driver/midi/service/MultipleMidiService$LocalBinder", typeof (LocalBinder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Protected so that only derived binder types can wrap an existing Java binder object.
			/// </summary>
			protected LocalBinder (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.valtelio.driver.midi.service']/class[@name='MultipleMidiService.LocalBinder']/constructor[@name='MultipleMidiService.LocalBinder' and count(parameter)=1 and parameter[1][@type='jp.valtelio.driver.midi.service.MultipleMidiService']]"
			[Register (".ctor", "(Ljp/valtelio/driver/midi/service/MultipleMidiService;)V", "")]
			public unsafe LocalBinder (global::JP.Valtelio.Driver.Midi.Service.MultipleMidiService __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at run time from the declaring type's JNI name; for
				// LocalBinder itself that is MultipleMidiService, which gives
				// "(Ljp/valtelio/driver/midi/service/MultipleMidiService;)V" and matches the
				// Register attribute.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
			
				// Skips Java construction when a Java object is already attached, as in the
				// service constructor.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The outer service is the only constructor argument; null becomes a null Java
					// reference.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the service wrapper alive until the Java constructor has finished with
					// its handle.
					GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Caches the callback delegate so that every registration of getService reuses one
			/// instance.
			/// </summary>
			static Delegate cb_getService;
#pragma warning disable 0169
			/// <summary>
			/// Found by name through the "GetGetServiceHandler" string in the Register attribute on
			/// Service, which is why the unused-member warning is turned off around it.
			/// </summary>
			static Delegate GetGetServiceHandler ()
			{
				if (cb_getService == null)
					cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
				return cb_getService;
			}

			/// <summary>
			/// Entry point Java calls for getService when the Java object belongs to a managed
			/// subclass that overrides Service.
			/// </summary>
			static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the this reference belongs to the calling JNI frame and
				// must not be released here.
				global::JP.Valtelio.Driver.Midi.Service.MultipleMidiService.LocalBinder __this = global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Service.MultipleMidiService.LocalBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Turns the managed result into a new local reference that Java receives as the
				// return value; a null service gives a null reference.
				return JNIEnv.ToLocalJniHandle (__this.Service);
			}
#pragma warning restore 0169

			/// <summary>
			/// Virtual so a managed subclass can override it, and the override is then reached from
			/// Java through n_GetService.
			/// </summary>
			public virtual unsafe global::JP.Valtelio.Driver.Midi.Service.MultipleMidiService Service {
				[Register ("getService", "()Ljp/valtelio/driver/midi/service/MultipleMidiService;", "GetGetServiceHandler")]
				get {
					const string __id = "getService.()Ljp/valtelio/driver/midi/service/MultipleMidiService;";
					try {
						// Virtual dispatch lets the runtime call the Java getService directly when
						// a managed override calls base, so the call does not loop back into the
						// override.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// Maps the returned Java service to its managed peer, reusing the wrapper
						// that already exists for that service when there is one.
						return global::Java.Lang.Object.GetObject<global::JP.Valtelio.Driver.Midi.Service.MultipleMidiService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

	}
}
