/*
 * Exposes a Java SDK class and three of its nested Java classes to managed code through JNI. Each
 * managed call packs its arguments into a stack-allocated JniArgumentValue block. Strings and
 * arrays become JNI local references. The call goes through the cached member table _members,
 * keyed by "name.signature" strings, and finally blocks release the local references and keep
 * managed arguments alive until Java returns. In the other direction, each virtual method has a
 * lazily built delegate that Java uses to reach a managed override: its n_ function rebuilds
 * managed values from the raw JNI handles and calls the virtual method. TenjinSDK has only a
 * protected constructor, so callers obtain instances from the static GetInstance family.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Tenjin.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']"
	[global::Android.Runtime.Register ("com/tenjin/android/TenjinSDK", DoNotGenerateAcw=true)]
	public class TenjinSDK : global::Java.Lang.Object {


		/// <summary>
		/// JNI class handle for the Java class this type binds, read from _members. It is internal,
		/// so other code in this assembly can reach it without holding a TenjinSDK instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object machinery, so method and field
		/// lookups made on any instance resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and which managed type
		/// this binding stands for, so it can tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is typeof(TenjinSDK), the type passed to XAPeerMembers at the end of the
		/// class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, for example the reference returned
		/// by GetInstance. The transfer argument says whether this wrapper takes over the JNI
		/// reference or only copies it.
		/// </summary>
		protected TenjinSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Cached delegate for the int overload's Java-to-managed callback. It stays null until
		/// GetAppendAppSubversion_IHandler first runs, and is then reused.
		/// </summary>
		static Delegate cb_appendAppSubversion_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='appendAppSubversion' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("appendAppSubversion", "(I)V", "GetAppendAppSubversion_IHandler")]
		public virtual unsafe void AppendAppSubversion (int appSubversion)
		{

			// The key pairs the Java method name with its JNI signature; (I)V means one int
			// parameter and a void return. _members caches the resolved method ID under this exact
			// string, so a mismatch with the Java method fails the lookup at run time.
			const string __id = "appendAppSubversion.(I)V";
			try {
				// stackalloc places the argument block on the stack; it lives until this method
				// returns, which is after the Java call has completed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An int is passed by value, so no local reference is created and the finally
				// block has nothing to release.
				__args [0] = new JniArgumentValue (appSubversion);
				// InvokeVirtualVoidMethod compares this object's runtime type with the type
				// registered in _members. For a plain TenjinSDK it makes a normal virtual JNI
				// call. For a managed subclass it calls the Java method non-virtually, so an
				// override that calls base.AppendAppSubversion reaches the Java code instead of
				// dispatching back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute above. The runtime asks for this delegate when a managed
		/// subclass is registered with Java, and the delegate becomes that subclass's native
		/// implementation of appendAppSubversion. JNINativeWrapper wraps n_AppendAppSubversion_I so
		/// that managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetAppendAppSubversion_IHandler ()
		{
			// On the first request the delegate is built and stored in the static field; every
			// later request returns that same instance.
			if (cb_appendAppSubversion_I == null)
				cb_appendAppSubversion_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AppendAppSubversion_I);
			return cb_appendAppSubversion_I;
		}

		/// <summary>
		/// Java enters managed code here. jnienv and native__this are raw JNI values owned by the
		/// Java caller, so they are wrapped with DoNotTransfer and never deleted here.
		/// </summary>
		static void n_AppendAppSubversion_I (IntPtr jnienv, IntPtr native__this, int appSubversion)
		{
			// GetObject returns the managed peer already bound to this Java object when there is
			// one, which is the subclass instance whose override must run.
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The call goes to the virtual method rather than straight to Java, and that is what
			// routes a Java call into a managed override.
			__this.AppendAppSubversion (appSubversion);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Separate callback cache for the java.lang.Integer overload, because its JNI signature
		/// differs from the int overload's.
		/// </summary>
		static Delegate cb_appendAppSubversion_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='appendAppSubversion' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("appendAppSubversion", "(Ljava/lang/Integer;)V", "GetAppendAppSubversion_Ljava_lang_Integer_Handler")]
		public virtual unsafe void AppendAppSubversion (global::Java.Lang.Integer appSubversion)
		{

			// The boxed signature selects this overload. AppendAppSubversion(3) binds to the int
			// overload; passing a Java.Lang.Integer, or a null one, binds here.
			const string __id = "appendAppSubversion.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Integer becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's existing handle is passed, so no new local reference needs deleting.
				__args [0] = new JniArgumentValue (appSubversion == null ? IntPtr.Zero : appSubversion.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Integer wrapper reachable until the Java call returns. Without it, the
				// collector could finalize the wrapper and release the handle that was just placed
				// in __args.
				GC.KeepAlive (appSubversion);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAppendAppSubversion_Ljava_lang_Integer_Handler ()
		{
			if (cb_appendAppSubversion_Ljava_lang_Integer_ == null)
				cb_appendAppSubversion_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AppendAppSubversion_Ljava_lang_Integer_);
			return cb_appendAppSubversion_Ljava_lang_Integer_;
		}

		static void n_AppendAppSubversion_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appSubversion)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle yields a null Integer. DoNotTransfer leaves the caller's local
			// reference untouched.
			global::Java.Lang.Integer appSubversion = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_appSubversion, JniHandleOwnership.DoNotTransfer);
			__this.AppendAppSubversion (appSubversion);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the parameterless connect.
		/// </summary>
		static Delegate cb_connect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler")]
		public virtual unsafe void Connect ()
		{

			const string __id = "connect.()V";
			try {
				// With no parameters, null is passed in place of an argument block.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Connect);
			return cb_connect;
		}

		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connect ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for connect with one string.
		/// </summary>
		static Delegate cb_connect_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("connect", "(Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Handler")]
		public virtual unsafe void Connect (string? deferredAppUri)
		{

			const string __id = "connect.(Ljava/lang/String;)V";
			// NewString makes a Java string as a local reference before the try block. A null
			// deferredAppUri yields IntPtr.Zero, which Java sees as null.
			var native_deferredAppUri = JNIEnv.NewString (deferredAppUri);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deferredAppUri);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Local references occupy a limited per-thread table. Deleting this one in finally
				// releases it even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_deferredAppUri);
			}
		}

		#pragma warning disable 0169
		static Delegate GetConnect_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_ == null)
				cb_connect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_lang_String_);
			return cb_connect_Ljava_lang_String_;
		}

		static void n_Connect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deferredAppUri)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; a zero handle gives null,
			// and DoNotTransfer leaves the caller's reference in place.
			string? deferredAppUri = JNIEnv.GetString (native_deferredAppUri, JniHandleOwnership.DoNotTransfer);
			__this.Connect (deferredAppUri);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the two-string connect overload.
		/// </summary>
		static Delegate cb_connect_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("connect", "(Ljava/lang/String;Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Connect (string? deferredAppUri, string? optInOut)
		{

			const string __id = "connect.(Ljava/lang/String;Ljava/lang/String;)V";
			var native_deferredAppUri = JNIEnv.NewString (deferredAppUri);
			// Each string argument gets its own local reference, and the finally block below
			// deletes each one once.
			var native_optInOut = JNIEnv.NewString (optInOut);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_deferredAppUri);
				__args [1] = new JniArgumentValue (native_optInOut);
				// Slot order must follow the signature: deferredAppUri in slot 0, optInOut in slot
				// 1.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_deferredAppUri);
				JNIEnv.DeleteLocalRef (native_optInOut);
			}
		}

		#pragma warning disable 0169
		static Delegate GetConnect_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_connect_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_lang_String_Ljava_lang_String_);
			return cb_connect_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_Connect_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deferredAppUri, IntPtr native_optInOut)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? deferredAppUri = JNIEnv.GetString (native_deferredAppUri, JniHandleOwnership.DoNotTransfer);
			string? optInOut = JNIEnv.GetString (native_optInOut, JniHandleOwnership.DoNotTransfer);
			// Arguments reach the virtual overload in Java parameter order, so an override sees
			// the same pairing the Java caller used.
			__this.Connect (deferredAppUri, optInOut);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for eventWithName.
		/// </summary>
		static Delegate cb_eventWithName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='eventWithName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("eventWithName", "(Ljava/lang/String;)V", "GetEventWithName_Ljava_lang_String_Handler")]
		public virtual unsafe void EventWithName (string? name)
		{

			const string __id = "eventWithName.(Ljava/lang/String;)V";
			// name becomes a Java string local reference, which the finally block releases
			// whatever the call's outcome.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		#pragma warning disable 0169
		static Delegate GetEventWithName_Ljava_lang_String_Handler ()
		{
			if (cb_eventWithName_Ljava_lang_String_ == null)
				cb_eventWithName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EventWithName_Ljava_lang_String_);
			return cb_eventWithName_Ljava_lang_String_;
		}

		static void n_EventWithName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.EventWithName (name);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the (String, int) form of eventWithNameAndValue.
		/// </summary>
		static Delegate cb_eventWithNameAndValue_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='eventWithNameAndValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("eventWithNameAndValue", "(Ljava/lang/String;I)V", "GetEventWithNameAndValue_Ljava_lang_String_IHandler")]
		public virtual unsafe void EventWithNameAndValue (string? name, int value)
		{

			const string __id = "eventWithNameAndValue.(Ljava/lang/String;I)V";
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				// The int goes straight into slot 1, so only slot 0 holds a reference that needs
				// deleting.
				__args [1] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		#pragma warning disable 0169
		static Delegate GetEventWithNameAndValue_Ljava_lang_String_IHandler ()
		{
			// Same lazy build-once rule as the other handlers, keyed to this signature's delegate
			// shape (IntPtr, IntPtr, IntPtr, int).
			if (cb_eventWithNameAndValue_Ljava_lang_String_I == null)
				cb_eventWithNameAndValue_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_EventWithNameAndValue_Ljava_lang_String_I);
			return cb_eventWithNameAndValue_Ljava_lang_String_I;
		}

		static void n_EventWithNameAndValue_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_name, int value)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.EventWithNameAndValue (name, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the (String, String) form of eventWithNameAndValue.
		/// </summary>
		static Delegate cb_eventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='eventWithNameAndValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("eventWithNameAndValue", "(Ljava/lang/String;Ljava/lang/String;)V", "GetEventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void EventWithNameAndValue (string? name, string? value)
		{

			const string __id = "eventWithNameAndValue.(Ljava/lang/String;Ljava/lang/String;)V";
			var native_name = JNIEnv.NewString (name);
			// Both strings get local references here, and the finally block deletes both.
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		#pragma warning disable 0169
		static Delegate GetEventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_eventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_eventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_EventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_);
			return cb_eventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_EventWithNameAndValue_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// Both Java strings are copied into managed strings before the override runs, so the
			// override never sees raw handles.
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.EventWithNameAndValue (name, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for getDeeplink.
		/// </summary>
		static Delegate cb_getDeeplink_Lcom_tenjin_android_Callback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getDeeplink' and count(parameter)=1 and parameter[1][@type='com.tenjin.android.Callback']]"
		[Register ("getDeeplink", "(Lcom/tenjin/android/Callback;)V", "GetGetDeeplink_Lcom_tenjin_android_Callback_Handler")]
		public virtual unsafe void GetDeeplink (global::Com.Tenjin.Android.ICallback? callback)
		{

			const string __id = "getDeeplink.(Lcom/tenjin/android/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callback is cast to Java.Lang.Object to read its handle. An ICallback
				// implementation that does not derive from Java.Lang.Object therefore throws
				// InvalidCastException here, while a null callback is sent as Java null.
				__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback's managed wrapper alive until the Java call returns, so its
				// handle stays valid while Java reads it.
				GC.KeepAlive (callback);
			}
		}

		#pragma warning disable 0169
		static Delegate GetGetDeeplink_Lcom_tenjin_android_Callback_Handler ()
		{
			if (cb_getDeeplink_Lcom_tenjin_android_Callback_ == null)
				cb_getDeeplink_Lcom_tenjin_android_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetDeeplink_Lcom_tenjin_android_Callback_);
			return cb_getDeeplink_Lcom_tenjin_android_Callback_;
		}

		static void n_GetDeeplink_Lcom_tenjin_android_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming handle is wrapped as ICallback; when the Java object already has a
			// managed peer, that peer is returned.
			global::Com.Tenjin.Android.ICallback? callback = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GetDeeplink (callback);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='CONTAINS_REFERRER']"
		[Register ("CONTAINS_REFERRER")]
		public const string ContainsReferrer = (string) "containsReferrerKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='DEEPLINK_URL']"
		[Register ("DEEPLINK_URL")]
		public const string DeeplinkUrl = (string) "deferred_deeplink_url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='FIRST_LAUNCH_KEY']"
		[Register ("FIRST_LAUNCH_KEY")]
		public const string FirstLaunchKey = (string) "tenjinFirstLaunchKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='GOOGLE_INSTALL_CONTAINS_REFERRER']"
		[Register ("GOOGLE_INSTALL_CONTAINS_REFERRER")]
		public const string GoogleInstallContainsReferrer = (string) "tenjinGoogleInstallContainsReferrerKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='GOOGLE_INSTALL_REFERRAL_CLICK_TS']"
		[Register ("GOOGLE_INSTALL_REFERRAL_CLICK_TS")]
		public const string GoogleInstallReferralClickTs = (string) "tenjinGoogleInstallReferrerClickTs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='GOOGLE_INSTALL_REFERRAL_INSTALL_TS']"
		[Register ("GOOGLE_INSTALL_REFERRAL_INSTALL_TS")]
		public const string GoogleInstallReferralInstallTs = (string) "tenjinGoogleInstallReferrerInstallTs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='GOOGLE_INSTALL_REFERRAL_KEY']"
		[Register ("GOOGLE_INSTALL_REFERRAL_KEY")]
		public const string GoogleInstallReferralKey = (string) "tenjinGoogleInstallReferrer";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='GOOGLE_INSTALL_REFERRAL_SENT_KEY']"
		[Register ("GOOGLE_INSTALL_REFERRAL_SENT_KEY")]
		public const string GoogleInstallReferralSentKey = (string) "tenjinGoogleInstallReferrerSent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='INSTALL_PREFERENCE']"
		[Register ("INSTALL_PREFERENCE")]
		public const string InstallPreference = (string) "tenjinInstallPreferences";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='REFERRAL_KEY']"
		[Register ("REFERRAL_KEY")]
		public const string ReferralKey = (string) "tenjinInstallReferrer";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='REFERRAL_SENT_KEY']"
		[Register ("REFERRAL_SENT_KEY")]
		public const string ReferralSentKey = (string) "tenjinInstallReferrerSent";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/field[@name='TENJIN_REFERENCE_ID']"
		[Register ("TENJIN_REFERENCE_ID")]
		public const string TenjinReferenceId = (string) "tenjinReferenceId";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getInstance' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("getInstance", "(Landroid/content/Context;Ljava/lang/String;)Lcom/tenjin/android/TenjinSDK;", "")]
		public static unsafe global::Com.Tenjin.Android.TenjinSDK GetInstance (global::Android.Content.Context context, string apiKey)
		{
			// Static factory. apiKey becomes a new local reference, while context is passed by its
			// existing handle, with null becoming Java null.
			var native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				// Static calls have no virtual dispatch, so no subclass check happens. The full
				// name-plus-signature string is the cache key, and its return type must be
				// com/tenjin/android/TenjinSDK.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;Ljava/lang/String;)Lcom/tenjin/android/TenjinSDK;", __args);
				// TransferLocalRef gives the returned local reference to the wrapper, which takes
				// care of releasing it. If a managed peer already exists for that Java object,
				// that peer is returned, so repeated calls that yield the same Java object give
				// the same managed instance.
				return global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only apiKey owns a reference created here. context needs just KeepAlive, because
				// its handle belongs to its managed wrapper.
				JNIEnv.DeleteLocalRef (native_apiKey);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getInstanceWithAppSubversion' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("getInstanceWithAppSubversion", "(Landroid/content/Context;Ljava/lang/String;I)Lcom/tenjin/android/TenjinSDK;", "")]
		public static unsafe global::Com.Tenjin.Android.TenjinSDK GetInstanceWithAppSubversion (global::Android.Content.Context context, string apiKey, int appSubversion)
		{
			// Same flow as GetInstance, with an extra int parameter.
			var native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				// The int travels by value; appSubversion 7 is sent as the primitive 7, not as a
				// java.lang.Integer.
				__args [2] = new JniArgumentValue (appSubversion);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstanceWithAppSubversion.(Landroid/content/Context;Ljava/lang/String;I)Lcom/tenjin/android/TenjinSDK;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getInstanceWithAppSubversion' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Integer']]"
		[Register ("getInstanceWithAppSubversion", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Integer;)Lcom/tenjin/android/TenjinSDK;", "")]
		public static unsafe global::Com.Tenjin.Android.TenjinSDK GetInstanceWithAppSubversion (global::Android.Content.Context context, string? apiKey, global::Java.Lang.Integer? appSubversion)
		{
			// In the boxed overload apiKey is nullable; a null apiKey becomes Java null, the same
			// as in the other factories.
			var native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				// A null Integer becomes Java null, which a primitive int overload cannot express.
				__args [2] = new JniArgumentValue (appSubversion == null ? IntPtr.Zero : appSubversion.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstanceWithAppSubversion.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Integer;)Lcom/tenjin/android/TenjinSDK;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				GC.KeepAlive (context);
				// Both wrappers whose handles went into __args are kept alive until Java returns.
				GC.KeepAlive (appSubversion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getInstanceWithSharedSecret' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("getInstanceWithSharedSecret", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/tenjin/android/TenjinSDK;", "")]
		public static unsafe global::Com.Tenjin.Android.TenjinSDK GetInstanceWithSharedSecret (global::Android.Content.Context context, string apiKey, string? sharedSecret)
		{
			// Both strings get local references before the try block, and the finally block
			// deletes both.
			var native_apiKey = JNIEnv.NewString (apiKey);
			var native_sharedSecret = JNIEnv.NewString (sharedSecret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				// Slot 2 carries sharedSecret, after context and apiKey, matching the signature
				// order.
				__args [2] = new JniArgumentValue (native_sharedSecret);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstanceWithSharedSecret.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/tenjin/android/TenjinSDK;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_sharedSecret);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getInstanceWithSharedSecretAppSubversion' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("getInstanceWithSharedSecretAppSubversion", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;I)Lcom/tenjin/android/TenjinSDK;", "")]
		public static unsafe global::Com.Tenjin.Android.TenjinSDK GetInstanceWithSharedSecretAppSubversion (global::Android.Content.Context context, string apiKey, string? sharedSecret, int appSubversion)
		{
			// Combines the two-string factory with an int appSubversion, so four slots are needed.
			var native_apiKey = JNIEnv.NewString (apiKey);
			var native_sharedSecret = JNIEnv.NewString (sharedSecret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				__args [2] = new JniArgumentValue (native_sharedSecret);
				// The int sits in the last slot by value; only slots 1 and 2 hold references that
				// need deleting.
				__args [3] = new JniArgumentValue (appSubversion);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstanceWithSharedSecretAppSubversion.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;I)Lcom/tenjin/android/TenjinSDK;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_sharedSecret);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='getInstanceWithSharedSecretAppSubversion' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Integer']]"
		[Register ("getInstanceWithSharedSecretAppSubversion", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)Lcom/tenjin/android/TenjinSDK;", "")]
		public static unsafe global::Com.Tenjin.Android.TenjinSDK GetInstanceWithSharedSecretAppSubversion (global::Android.Content.Context context, string? apiKey, string? sharedSecret, global::Java.Lang.Integer? appSubversion)
		{
			// Boxed variant: three references are in play (context, two strings) plus the
			// Integer's handle.
			var native_apiKey = JNIEnv.NewString (apiKey);
			var native_sharedSecret = JNIEnv.NewString (sharedSecret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiKey);
				__args [2] = new JniArgumentValue (native_sharedSecret);
				// A null Integer again becomes Java null.
				__args [3] = new JniArgumentValue (appSubversion == null ? IntPtr.Zero : appSubversion.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstanceWithSharedSecretAppSubversion.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)Lcom/tenjin/android/TenjinSDK;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
				JNIEnv.DeleteLocalRef (native_sharedSecret);
				GC.KeepAlive (context);
				// Every wrapper whose handle was passed is kept alive until Java returns.
				GC.KeepAlive (appSubversion);
			}
		}

		/// <summary>
		/// Callback cache for optIn.
		/// </summary>
		static Delegate cb_optIn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='optIn' and count(parameter)=0]"
		[Register ("optIn", "()V", "GetOptInHandler")]
		public virtual unsafe void OptIn ()
		{

			const string __id = "optIn.()V";
			try {
				// No arguments, so the argument pointer is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetOptInHandler ()
		{
			if (cb_optIn == null)
				cb_optIn = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OptIn);
			return cb_optIn;
		}

		static void n_OptIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OptIn ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for optInParams.
		/// </summary>
		static Delegate cb_optInParams_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='optInParams' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("optInParams", "([Ljava/lang/String;)V", "GetOptInParams_arrayLjava_lang_String_Handler")]
		public virtual unsafe void OptInParams (string[]? @params)
		{

			const string __id = "optInParams.([Ljava/lang/String;)V";
			// NewArray builds a Java String[] holding copies of each element, as a local
			// reference; a null @params gives IntPtr.Zero.
			var native__params = JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release run only when a managed array was supplied. Elements are
				// first copied back so any entry Java replaced shows up in @params: if Java set
				// element 0 to a new string, params[0] holds that string afterwards. Only then is
				// the Java array deleted.
				if (@params != null) {
					JNIEnv.CopyArray (native__params, @params);
					JNIEnv.DeleteLocalRef (native__params);
					GC.KeepAlive (@params);
				};
			}
		}

		#pragma warning disable 0169
		static Delegate GetOptInParams_arrayLjava_lang_String_Handler ()
		{
			if (cb_optInParams_arrayLjava_lang_String_ == null)
				cb_optInParams_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OptInParams_arrayLjava_lang_String_);
			return cb_optInParams_arrayLjava_lang_String_;
		}

		static void n_OptInParams_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed string[] for the override.
			string[]? @params = (string[]?) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.OptInParams (@params);
			// After the override runs, its element changes are written back into the Java array so
			// the Java caller sees them.
			if (@params != null)
				JNIEnv.CopyArray (@params, native__params);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for optOut.
		/// </summary>
		static Delegate cb_optOut;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='optOut' and count(parameter)=0]"
		[Register ("optOut", "()V", "GetOptOutHandler")]
		public virtual unsafe void OptOut ()
		{

			const string __id = "optOut.()V";
			try {
				// No arguments, so the argument pointer is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetOptOutHandler ()
		{
			if (cb_optOut == null)
				cb_optOut = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OptOut);
			return cb_optOut;
		}

		static void n_OptOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OptOut ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for optOutParams.
		/// </summary>
		static Delegate cb_optOutParams_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='optOutParams' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("optOutParams", "([Ljava/lang/String;)V", "GetOptOutParams_arrayLjava_lang_String_Handler")]
		public virtual unsafe void OptOutParams (string[]? @params)
		{

			const string __id = "optOutParams.([Ljava/lang/String;)V";
			// Same array handling as OptInParams: a Java String[] copy as a local reference, or
			// IntPtr.Zero for null.
			var native__params = JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java-side element changes back into @params before the Java array is
				// released.
				if (@params != null) {
					JNIEnv.CopyArray (native__params, @params);
					JNIEnv.DeleteLocalRef (native__params);
					GC.KeepAlive (@params);
				};
			}
		}

		#pragma warning disable 0169
		static Delegate GetOptOutParams_arrayLjava_lang_String_Handler ()
		{
			if (cb_optOutParams_arrayLjava_lang_String_ == null)
				cb_optOutParams_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OptOutParams_arrayLjava_lang_String_);
			return cb_optOutParams_arrayLjava_lang_String_;
		}

		static void n_OptOutParams_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy for the override; changes flow back into the Java array below.
			string[]? @params = (string[]?) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.OptOutParams (@params);
			if (@params != null)
				JNIEnv.CopyArray (@params, native__params);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for setSessionTime; J in the signature is a Java long.
		/// </summary>
		static Delegate cb_setSessionTime_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='setSessionTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSessionTime", "(J)V", "GetSetSessionTime_JHandler")]
		public virtual unsafe void SetSessionTime (long sessionLength)
		{

			const string __id = "setSessionTime.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A 64-bit value passed by value, so nothing needs releasing.
				__args [0] = new JniArgumentValue (sessionLength);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetSessionTime_JHandler ()
		{
			if (cb_setSessionTime_J == null)
				cb_setSessionTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSessionTime_J);
			return cb_setSessionTime_J;
		}

		static void n_SetSessionTime_J (IntPtr jnienv, IntPtr native__this, long sessionLength)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSessionTime (sessionLength);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the four-argument transaction.
		/// </summary>
		static Delegate cb_transaction_Ljava_lang_String_Ljava_lang_String_ID;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='transaction' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='double']]"
		[Register ("transaction", "(Ljava/lang/String;Ljava/lang/String;ID)V", "GetTransaction_Ljava_lang_String_Ljava_lang_String_IDHandler")]
		public virtual unsafe void Transaction (string? productId, string? currencyCode, int quantity, double unitPrice)
		{

			const string __id = "transaction.(Ljava/lang/String;Ljava/lang/String;ID)V";
			var native_productId = JNIEnv.NewString (productId);
			var native_currencyCode = JNIEnv.NewString (currencyCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_productId);
				__args [1] = new JniArgumentValue (native_currencyCode);
				__args [2] = new JniArgumentValue (quantity);
				__args [3] = new JniArgumentValue (unitPrice);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_productId);
				JNIEnv.DeleteLocalRef (native_currencyCode);
			}
		}

		#pragma warning disable 0169
		static Delegate GetTransaction_Ljava_lang_String_Ljava_lang_String_IDHandler ()
		{
			if (cb_transaction_Ljava_lang_String_Ljava_lang_String_ID == null)
				cb_transaction_Ljava_lang_String_Ljava_lang_String_ID = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, double>) n_Transaction_Ljava_lang_String_Ljava_lang_String_ID);
			return cb_transaction_Ljava_lang_String_Ljava_lang_String_ID;
		}

		static void n_Transaction_Ljava_lang_String_Ljava_lang_String_ID (IntPtr jnienv, IntPtr native__this, IntPtr native_productId, IntPtr native_currencyCode, int quantity, double unitPrice)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? productId = JNIEnv.GetString (native_productId, JniHandleOwnership.DoNotTransfer);
			string? currencyCode = JNIEnv.GetString (native_currencyCode, JniHandleOwnership.DoNotTransfer);
			__this.Transaction (productId, currencyCode, quantity, unitPrice);
		}
		#pragma warning restore 0169

		static Delegate cb_transaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK']/method[@name='transaction' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='double'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("transaction", "(Ljava/lang/String;Ljava/lang/String;IDLjava/lang/String;Ljava/lang/String;)V", "GetTransaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Transaction (string? productId, string? currencyCode, int quantity, double unitPrice, string? purchaseData, string? dataSignature)
		{

			// Six arguments: the two primitives sit between the first and second pair of strings,
			// and the slot order below must follow that layout.
			const string __id = "transaction.(Ljava/lang/String;Ljava/lang/String;IDLjava/lang/String;Ljava/lang/String;)V";
			var native_productId = JNIEnv.NewString (productId);
			var native_currencyCode = JNIEnv.NewString (currencyCode);
			var native_purchaseData = JNIEnv.NewString (purchaseData);
			// Four strings mean four local references, all deleted in the finally block.
			var native_dataSignature = JNIEnv.NewString (dataSignature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_productId);
				__args [1] = new JniArgumentValue (native_currencyCode);
				__args [2] = new JniArgumentValue (quantity);
				__args [3] = new JniArgumentValue (unitPrice);
				__args [4] = new JniArgumentValue (native_purchaseData);
				__args [5] = new JniArgumentValue (native_dataSignature);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_productId);
				JNIEnv.DeleteLocalRef (native_currencyCode);
				JNIEnv.DeleteLocalRef (native_purchaseData);
				// Every string reference made before the try is released here, whatever the call's
				// outcome.
				JNIEnv.DeleteLocalRef (native_dataSignature);
			}
		}

		#pragma warning disable 0169
		static Delegate GetTransaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_transaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_ == null)
				cb_transaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, double, IntPtr, IntPtr>) n_Transaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_);
			return cb_transaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_;
		}

		static void n_Transaction_Ljava_lang_String_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productId, IntPtr native_currencyCode, int quantity, double unitPrice, IntPtr native_purchaseData, IntPtr native_dataSignature)
		{
			global::Com.Tenjin.Android.TenjinSDK __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? productId = JNIEnv.GetString (native_productId, JniHandleOwnership.DoNotTransfer);
			string? currencyCode = JNIEnv.GetString (native_currencyCode, JniHandleOwnership.DoNotTransfer);
			string? purchaseData = JNIEnv.GetString (native_purchaseData, JniHandleOwnership.DoNotTransfer);
			// All four Java strings are copied into managed strings before the override runs.
			string? dataSignature = JNIEnv.GetString (native_dataSignature, JniHandleOwnership.DoNotTransfer);
			__this.Transaction (productId, currencyCode, quantity, unitPrice, purchaseData, dataSignature);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Holds the JNI class reference and the method-ID caches shared by every call in this
		/// class. The class name must match the Java class exactly, or lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tenjin/android/TenjinSDK", typeof (TenjinSDK));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK$AdvertiserInfo']"
		[global::Android.Runtime.Register ("com/tenjin/android/TenjinSDK$AdvertiserInfo", DoNotGenerateAcw=true)]
		public class AdvertiserInfo : global::Java.Lang.Object {


			/// <summary>
			/// AdvertiserInfo has only peer plumbing and a protected constructor, so instances come
			/// from wrapping existing Java references.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Uses this nested type's own table, not the outer class's.
			/// </summary>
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
			/// Used by the runtime when wrapping a Java AdvertiserInfo reference.
			/// </summary>
			protected AdvertiserInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The JNI name uses $ to mark a nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tenjin/android/TenjinSDK$AdvertiserInfo", typeof (TenjinSDK.AdvertiserInfo));

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK$EventName']"
		[global::Android.Runtime.Register ("com/tenjin/android/TenjinSDK$EventName", DoNotGenerateAcw=true)]
		public class EventName : global::Java.Lang.Object {


			/// <summary>
			/// EventName carries only peer plumbing, like AdvertiserInfo.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the nested type's own member table.
			/// </summary>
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
			/// Used by the runtime when wrapping a Java EventName reference.
			/// </summary>
			protected EventName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The nested class's own member table, named with the $ form.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tenjin/android/TenjinSDK$EventName", typeof (TenjinSDK.EventName));

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK$GoogleInstallReferrer']"
		[global::Android.Runtime.Register ("com/tenjin/android/TenjinSDK$GoogleInstallReferrer", DoNotGenerateAcw=true)]
		public class GoogleInstallReferrer : global::Java.Lang.Object, global::Java.Lang.Reflect.IInvocationHandler {


			/// <summary>
			/// GoogleInstallReferrer also implements java.lang.reflect.InvocationHandler through
			/// IInvocationHandler, so Java proxies can send calls to its Invoke.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Resolves against the nested Java class.
			/// </summary>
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
			/// Used by the runtime when wrapping an existing Java GoogleInstallReferrer.
			/// </summary>
			protected GoogleInstallReferrer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK$GoogleInstallReferrer']/constructor[@name='TenjinSDK.GoogleInstallReferrer' and count(parameter)=2 and parameter[1][@type='com.tenjin.android.TenjinSDK'] and parameter[2][@type='android.content.Context']]"
			[Register (".ctor", "(Lcom/tenjin/android/TenjinSDK;Landroid/content/Context;)V", "")]
			public unsafe GoogleInstallReferrer (global::Com.Tenjin.Android.TenjinSDK __self, global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at run time: the first parameter type is the JNI name of
				// the declaring type, because the Java inner class's constructor takes its
				// enclosing TenjinSDK first. With TenjinSDK as the declaring type, the result is
				// (Lcom/tenjin/android/TenjinSDK;Landroid/content/Context;)V.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/content/Context;)V";
				// A nonzero Handle means a Java object is already bound to this instance, for
				// example when Java constructed it and the runtime is running this constructor to
				// match, so a second Java object is not created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The enclosing instance goes in slot 0, as the inner-class constructor
					// signature requires.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Creation takes two steps. StartCreateInstance makes the Java object;
					// SetHandle binds it to this wrapper and takes over the local reference;
					// FinishCreateInstance runs the Java constructor where that is still needed.
					// Binding before the second step lets Java calls made during construction find
					// this managed peer.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps both wrappers alive until construction has finished with their
					// handles.
					GC.KeepAlive (__self);
					GC.KeepAlive (context);
				}
			}

			/// <summary>
			/// Callback cache for invoke.
			/// </summary>
			static Delegate cb_invoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Uses a Func rather than an Action because invoke returns an object handle to Java.
			/// </summary>
			static Delegate GetInvoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler ()
			{
				if (cb_invoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ == null)
					cb_invoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Invoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_);
				return cb_invoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_;
			}

			/// <summary>
			/// Java enters here when a proxy dispatches a call to this handler.
			/// </summary>
			static IntPtr n_Invoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_proxy, IntPtr native_method, IntPtr native_args)
			{
				global::Com.Tenjin.Android.TenjinSDK.GoogleInstallReferrer __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK.GoogleInstallReferrer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object? proxy = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_proxy, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Reflect.Method? method = global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.Method> (native_method, JniHandleOwnership.DoNotTransfer);
				// The Java Object[] is copied into a managed array; a zero handle gives null.
				global::Java.Lang.Object[]? args = (global::Java.Lang.Object[]?) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				// The override's result is turned into a new local reference that Java receives as
				// the return value; a null result becomes IntPtr.Zero.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Invoke (proxy, method, args));
				// Element changes the override made to args are written back so the Java caller
				// sees them.
				if (args != null)
					JNIEnv.CopyArray (args, native_args);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK$GoogleInstallReferrer']/method[@name='invoke' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.reflect.Method'] and parameter[3][@type='java.lang.Object[]']]"
			[Register ("invoke", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler")]
			public virtual unsafe global::Java.Lang.Object Invoke (global::Java.Lang.Object? proxy, global::Java.Lang.Reflect.Method? method, global::Java.Lang.Object?[] args)
			{

				// The lookup key for invoke, with an Object[] parameter and an Object return.
				const string __id = "invoke.(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Ljava/lang/Object;";
				// The managed array is copied into a Java Object[] local reference.
				var native_args = JNIEnv.NewArray (args);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (proxy == null ? IntPtr.Zero : ((global::Java.Lang.Object) proxy).Handle);
					__args [1] = new JniArgumentValue (method == null ? IntPtr.Zero : ((global::Java.Lang.Object) method).Handle);
					__args [2] = new JniArgumentValue (native_args);
					// Same subclass-aware dispatch as the void calls, but returning an object
					// reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The returned local reference is handed to the wrapper, or an existing peer
					// is returned.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copy-back and deletion of the Java array happen only when args was not null.
					if (args != null) {
						JNIEnv.CopyArray (native_args, args);
						JNIEnv.DeleteLocalRef (native_args);
					}
					GC.KeepAlive (proxy);
					GC.KeepAlive (method);
					// All three wrappers stay alive until the Java call and the copy-back are
					// done.
					GC.KeepAlive (args);
				}
			}

			/// <summary>
			/// Callback cache for startConnection.
			/// </summary>
			static Delegate cb_startConnection;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tenjin.android']/class[@name='TenjinSDK$GoogleInstallReferrer']/method[@name='startConnection' and count(parameter)=0]"
			[Register ("startConnection", "()V", "GetStartConnectionHandler")]
			public virtual unsafe void StartConnection ()
			{

				const string __id = "startConnection.()V";
				try {
					// No arguments, so the argument pointer is null.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			#pragma warning disable 0169
			static Delegate GetStartConnectionHandler ()
			{
				if (cb_startConnection == null)
					cb_startConnection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartConnection);
				return cb_startConnection;
			}

			/// <summary>
			/// Java enters here for startConnection on a managed subclass, and the call is
			/// forwarded to the virtual method.
			/// </summary>
			static void n_StartConnection (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tenjin.Android.TenjinSDK.GoogleInstallReferrer __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.TenjinSDK.GoogleInstallReferrer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StartConnection ();
			}
			#pragma warning restore 0169

			/// <summary>
			/// The member table for the nested Java class, shared by its constructor and both
			/// methods.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tenjin/android/TenjinSDK$GoogleInstallReferrer", typeof (TenjinSDK.GoogleInstallReferrer));
		}
	}
}
