/*
 * Binds the Java SVG parser class com/sollaza/svgandroid/SVGParser and its nested classes to C#
 * through JNI, one wrapper class per Java class. Each wrapper finds its Java class through
 * class_ref and looks up each method ID on first use, keeping both in static fields. Calls from C#
 * into Java go through JNIEnv. Calls from Java into C# arrive at the static n_ methods, which the
 * Register attributes reach through their Get...Handler factories and which forward to the managed
 * member of the wrapper found for the Java this. The static GetSVGFrom... and ParsePath methods
 * turn their arguments into local references, call the static Java method, and wrap the returned
 * object.
 */
using System;
using Android.Runtime;

namespace Com.Sollaza.Svgandroid {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']"
	[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser", DoNotGenerateAcw=true)]
	public partial class SVGParser : global::Java.Lang.Object {


		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.CopyInputStream']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$CopyInputStream", DoNotGenerateAcw=true)]
		public partial class CopyInputStream : global::Java.Lang.Object {

			/// <summary>
			/// Class reference for SVGParser$CopyInputStream. It is zero until class_ref is first
			/// read, then JNIEnv.FindClass fills it and later reads return it without another
			/// lookup.
			/// </summary>
			static IntPtr java_class_handle;
			/// <summary>
			/// Every method ID lookup and call in CopyInputStream goes through this property, so
			/// the Java class is found by name only once.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$CopyInputStream", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType name the Java class and C# type this wrapper binds.
			/// The call sites compare ThresholdType with GetType() to tell a plain wrapper from a
			/// managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CopyInputStream); }
			}

			/// <summary>
			/// Wraps a Java object that already exists. transfer says whether this wrapper takes
			/// over the given reference or only borrows it.
			/// </summary>
			protected CopyInputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Ljava_io_InputStream_;

			/// <summary>
			/// Holds the delegate that Java calls for getCopy, so it is created once, on the first
			/// call to GetGetCopyHandler, and reused afterwards.
			/// </summary>
			static Delegate cb_getCopy;
			/// <summary>
			/// The Register attribute on Copy names this factory. The delegate it returns routes
			/// Java calls of getCopy into n_GetCopy, so a managed override of Copy can answer Java
			/// callers.
			/// </summary>
			static Delegate GetGetCopyHandler ()
			{
				if (cb_getCopy == null)
					cb_getCopy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCopy);
				return cb_getCopy;
			}

			/// <summary>
			/// Entry point for Java calls to getCopy. It looks up the managed wrapper for the Java
			/// this with DoNotTransfer, because that reference belongs to the caller. It then reads
			/// Copy and returns the Stream as a new local reference.
			/// </summary>
			static IntPtr n_GetCopy (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.CopyInputStream __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.CopyInputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// InputStreamAdapter wraps the managed Stream so that Java receives it as a
				// java.io.InputStream.
				return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.Copy);
			}

			/// <summary>
			/// Method ID of getCopy(). It stays zero until the first read of Copy looks it up.
			/// </summary>
			static IntPtr id_getCopy;
			/// <summary>
			/// Returns Java's getCopy result as a managed Stream. InputStreamInvoker takes
			/// ownership of the returned local reference through TransferLocalRef, so the caller
			/// has nothing to release.
			/// </summary>
			public virtual unsafe global::System.IO.Stream Copy {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.CopyInputStream']/method[@name='getCopy' and count(parameter)=0]"
				[Register ("getCopy", "()Ljava/io/InputStream;", "GetGetCopyHandler")]
				get {
					if (id_getCopy == IntPtr.Zero)
						id_getCopy = JNIEnv.GetMethodID (class_ref, "getCopy", "()Ljava/io/InputStream;");
					try {

						// When the object is exactly a CopyInputStream, the call uses normal
						// virtual dispatch. For a managed subclass, the Java method of
						// CopyInputStream itself is called non-virtually. That way a subclass
						// override that calls the base getter reaches the Java body and does not
						// loop back into its own override.
						if (GetType () == ThresholdType)
							return global::Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCopy), JniHandleOwnership.TransferLocalRef);
						else
							return global::Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCopy", "()Ljava/io/InputStream;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.Gradient']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$Gradient", DoNotGenerateAcw=true)]
		public partial class Gradient : global::Java.Lang.Object {


			/// <summary>
			/// Wraps an existing Java Gradient. transfer decides whether this wrapper owns the
			/// reference it is given.
			/// </summary>
			protected Gradient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.IDHandler']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$IDHandler", DoNotGenerateAcw=true)]
		public partial class IDHandler : global::Org.Xml.Sax.Helpers.DefaultHandler {


			// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.IDHandler.IdRecording']"
			[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$IDHandler$IdRecording", DoNotGenerateAcw=true)]
			public partial class IdRecording : global::Java.Lang.Object {

				/// <summary>
				/// Class reference for the doubly nested Java class
				/// SVGParser$IDHandler$IdRecording. class_ref fills it on first read.
				/// </summary>
				static IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$IDHandler$IdRecording", ref java_class_handle);
					}
				}

				/// <summary>
				/// Supplies the Java class that any non-virtual call on an IdRecording subclass is
				/// made against.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (IdRecording); }
				}

				/// <summary>
				/// Wraps an existing Java IdRecording without running any Java constructor.
				/// </summary>
				protected IdRecording (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Constructor ID for the (IDHandler, String) overload. It is looked up when the
				/// first plain IdRecording is built and reused after that.
				/// </summary>
				static IntPtr id_ctor_Lcom_sollaza_svgandroid_SVGParser_IDHandler_Ljava_lang_String_;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.IDHandler.IdRecording']/constructor[@name='SVGParser.IDHandler.IdRecording' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.xml.sax.Attributes']]"
				[Register (".ctor", "(Lcom/sollaza/svgandroid/SVGParser$IDHandler;Ljava/lang/String;)V", "")]
				public unsafe IdRecording (global::Com.Sollaza.Svgandroid.SVGParser.IDHandler p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Handle is already non-zero only when a Java peer is attached to this
					// instance. Creating another Java object would give the instance a second
					// peer, so the constructor stops here.
					if (Handle != IntPtr.Zero)
						return;

					// Converts p1 into a local reference to a Java string. The finally block
					// releases it whether construction succeeds or throws.
					IntPtr native_p1 = JNIEnv.NewString (p1);
					try {
						// A managed subclass is created by its runtime type and the JNI signature
						// string, not by class_ref and the cached ID, so the Java object matches
						// the subclass rather than plain IdRecording.
						if (GetType () != typeof (IdRecording)) {
							// StartCreateInstance creates the Java object, and SetHandle attaches
							// it to this wrapper before FinishCreateInstance finishes
							// construction. The peer is therefore already known if the Java
							// constructor calls back into managed code. p0 goes across as its own
							// handle.
							SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/sollaza/svgandroid/SVGParser$IDHandler;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "(Lcom/sollaza/svgandroid/SVGParser$IDHandler;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1));
							return;
						}


						// Only the first plain construction pays for the constructor lookup. Later
						// ones reuse the stored ID.
						if (id_ctor_Lcom_sollaza_svgandroid_SVGParser_IDHandler_Ljava_lang_String_ == IntPtr.Zero)
							id_ctor_Lcom_sollaza_svgandroid_SVGParser_IDHandler_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/sollaza/svgandroid/SVGParser$IDHandler;Ljava/lang/String;)V");

						// Same two-step creation as the subclass branch, but with the known class
						// and cached constructor ID. The new local reference is handed to
						// SetHandle through TransferLocalRef.
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_sollaza_svgandroid_SVGParser_IDHandler_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_sollaza_svgandroid_SVGParser_IDHandler_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
					} finally {
						// The Java string is needed only for the constructor call, so its local
						// reference is dropped here. If the Java object keeps the string, it holds
						// its own reference.
						JNIEnv.DeleteLocalRef (native_p1);
					}
				}

			}

			/// <summary>
			/// Wraps an existing Java IDHandler. Because IDHandler derives from the SAX
			/// DefaultHandler binding, it can be handed wherever a DefaultHandler is expected.
			/// </summary>
			protected IDHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.NumberParse']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$NumberParse", DoNotGenerateAcw=true)]
		public partial class NumberParse : global::Java.Lang.Object {

			/// <summary>
			/// Class reference for SVGParser$NumberParse. It is filled on first use of class_ref
			/// and shared by every NumberParse member.
			/// </summary>
			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$NumberParse", ref java_class_handle);
				}
			}

			/// <summary>
			/// The non-virtual branches of NextCmd use this class when the runtime type is a
			/// managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (NumberParse); }
			}

			/// <summary>
			/// Wraps an existing Java NumberParse. Nothing is constructed on the Java side.
			/// </summary>
			protected NumberParse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor ID for NumberParse(ArrayList, int). It is looked up on the first plain
			/// construction.
			/// </summary>
			static IntPtr id_ctor_Ljava_util_ArrayList_I;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.NumberParse']/constructor[@name='SVGParser.NumberParse' and count(parameter)=2 and parameter[1][@type='java.util.ArrayList&lt;java.lang.Float&gt;'] and parameter[2][@type='int']]"
			[Register (".ctor", "(Ljava/util/ArrayList;I)V", "")]
			public unsafe NumberParse (global::System.Collections.Generic.IList<Java.Lang.Float> p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An attached Java peer means this instance already has a Java object, so no
				// second one is created.
				if (Handle != IntPtr.Zero)
					return;

				// JavaList turns p0 into a local reference to a Java list, matching the ArrayList
				// parameter in the Java signature. The finally block releases it.
				IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Float>.ToLocalJniHandle (p0);
				try {
					// A managed subclass goes through its own Java class, identified by the
					// runtime type and the signature string.
					if (GetType () != typeof (NumberParse)) {
						// The list reference and the int p1 are passed as JValues in the order of
						// the Java signature.
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/ArrayList;I)V", new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/ArrayList;I)V", new JValue (native_p0), new JValue (p1));
						return;
					}


					// The constructor ID is looked up once against class_ref and reused for every
					// later plain NumberParse.
					if (id_ctor_Ljava_util_ArrayList_I == IntPtr.Zero)
						id_ctor_Ljava_util_ArrayList_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/ArrayList;I)V");

					// The Java object is created and attached through SetHandle before
					// FinishCreateInstance completes construction. This is the same two-step order
					// the other constructors here follow.
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_ArrayList_I, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_ArrayList_I, new JValue (native_p0), new JValue (p1));
				} finally {
					// The list's local reference is released after the constructor call, whichever
					// branch returned.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Holds the getNextCmd callback delegate, built once by GetGetNextCmdHandler.
			/// </summary>
			static Delegate cb_getNextCmd;
			static Delegate GetGetNextCmdHandler ()
			{
				if (cb_getNextCmd == null)
					cb_getNextCmd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNextCmd);
				return cb_getNextCmd;
			}

			/// <summary>
			/// Java calls to getNextCmd land here. The managed NumberParse for the Java this is
			/// found with a borrowed reference, and its NextCmd value is returned as a plain int
			/// with no reference conversion.
			/// </summary>
			static int n_GetNextCmd (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.NumberParse __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.NumberParse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.NextCmd;
			}

			static IntPtr id_getNextCmd;
			/// <summary>
			/// Reads Java's getNextCmd() as an int. The method ID is looked up on first use, and
			/// the subclass test picks virtual or non-virtual dispatch.
			/// </summary>
			public virtual unsafe int NextCmd {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.NumberParse']/method[@name='getNextCmd' and count(parameter)=0]"
				[Register ("getNextCmd", "()I", "GetGetNextCmdHandler")]
				get {
					if (id_getNextCmd == IntPtr.Zero)
						id_getNextCmd = JNIEnv.GetMethodID (class_ref, "getNextCmd", "()I");
					try {

						// Plain instances call getNextCmd virtually. A managed subclass calls
						// NumberParse's own Java method, so its override can call the base getter
						// without recursing.
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getNextCmd);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNextCmd", "()I"));
					} finally {
					}
				}
			}

			/// <summary>
			/// Holds the callback delegate for getNumber(int), created on first request.
			/// </summary>
			static Delegate cb_getNumber_I;
			static Delegate GetGetNumber_IHandler ()
			{
				if (cb_getNumber_I == null)
					cb_getNumber_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetNumber_I);
				return cb_getNumber_I;
			}

			/// <summary>
			/// Java's getNumber(int) arrives here. The int argument is forwarded to the managed
			/// GetNumber, and its float is returned as a primitive, so no local reference is
			/// created.
			/// </summary>
			static float n_GetNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.NumberParse __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.NumberParse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetNumber (p0);
			}

			static IntPtr id_getNumber_I;

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.Properties']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$Properties", DoNotGenerateAcw=true)]
		public partial class Properties : global::Java.Lang.Object {

			/// <summary>
			/// Class reference for SVGParser$Properties, filled by FindClass on first use.
			/// </summary>
			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$Properties", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Properties); }
			}

			/// <summary>
			/// Wraps an existing Java Properties object. transfer decides whether this wrapper owns
			/// the reference.
			/// </summary>
			protected Properties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the callback delegate for getAttr(String), created once.
			/// </summary>
			static Delegate cb_getAttr_Ljava_lang_String_;
			static Delegate GetGetAttr_Ljava_lang_String_Handler ()
			{
				if (cb_getAttr_Ljava_lang_String_ == null)
					cb_getAttr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAttr_Ljava_lang_String_);
				return cb_getAttr_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's getAttr(String) arrives here. The argument is read into a managed string
			/// without taking the caller's reference, GetAttr runs on the managed wrapper, and the
			/// result goes back to Java.
			/// </summary>
			static IntPtr n_GetAttr_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.Properties __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.Properties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// NewString turns the managed result into a new Java string local reference, which
				// becomes the Java caller's return value.
				IntPtr __ret = JNIEnv.NewString (__this.GetAttr (p0));
				return __ret;
			}

			static IntPtr id_getAttr_Ljava_lang_String_;

			/// <summary>
			/// Holds the callback delegate for getColorValue(String).
			/// </summary>
			static Delegate cb_getColorValue_Ljava_lang_String_;
			static Delegate GetGetColorValue_Ljava_lang_String_Handler ()
			{
				if (cb_getColorValue_Ljava_lang_String_ == null)
					cb_getColorValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetColorValue_Ljava_lang_String_);
				return cb_getColorValue_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's getColorValue(String) arrives here. Its callback returns an IntPtr, so the
			/// Java method gives back an object rather than a primitive.
			/// </summary>
			static IntPtr n_GetColorValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.Properties __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.Properties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle hands Java a fresh local reference to the object GetColorValue
				// returned.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetColorValue (p0));
				return __ret;
			}

			static IntPtr id_getColorValue_Ljava_lang_String_;

			/// <summary>
			/// Holds the callback delegate for the one-argument getFloat(String).
			/// </summary>
			static Delegate cb_getFloat_Ljava_lang_String_;
			static Delegate GetGetFloat_Ljava_lang_String_Handler ()
			{
				if (cb_getFloat_Ljava_lang_String_ == null)
					cb_getFloat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFloat_Ljava_lang_String_);
				return cb_getFloat_Ljava_lang_String_;
			}

			/// <summary>
			/// getFloat(String) also returns an object reference (IntPtr), not a primitive float.
			/// The managed result is therefore converted with ToLocalJniHandle and not returned
			/// directly.
			/// </summary>
			static IntPtr n_GetFloat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.Properties __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.Properties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetFloat (p0));
				return __ret;
			}

			static IntPtr id_getFloat_Ljava_lang_String_;

			/// <summary>
			/// The getFloat overload that takes a String and a float is a separate Java method with
			/// its own signature, so it has its own delegate and callback.
			/// </summary>
			static Delegate cb_getFloat_Ljava_lang_String_F;
			static Delegate GetGetFloat_Ljava_lang_String_FHandler ()
			{
				if (cb_getFloat_Ljava_lang_String_F == null)
					cb_getFloat_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float, IntPtr>) n_GetFloat_Ljava_lang_String_F);
				return cb_getFloat_Ljava_lang_String_F;
			}

			/// <summary>
			/// p1 arrives as a primitive float and is passed unchanged to GetFloat(p0, p1). Only
			/// the String argument and the object result need conversion.
			/// </summary>
			static IntPtr n_GetFloat_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.Properties __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.Properties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetFloat (p0, p1));
				return __ret;
			}

			static IntPtr id_getFloat_Ljava_lang_String_F;

			/// <summary>
			/// Holds the callback delegate for getString(String).
			/// </summary>
			static Delegate cb_getString_Ljava_lang_String_;
			static Delegate GetGetString_Ljava_lang_String_Handler ()
			{
				if (cb_getString_Ljava_lang_String_ == null)
					cb_getString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetString_Ljava_lang_String_);
				return cb_getString_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's getString(String) arrives here. It reads the argument as a borrowed
			/// reference, calls the managed GetString, and returns the result as a new Java string,
			/// in the same pattern as getAttr.
			/// </summary>
			static IntPtr n_GetString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.Properties __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.Properties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this.GetString (p0));
				return __ret;
			}

			static IntPtr id_getString_Ljava_lang_String_;

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.SVGHandler']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$SVGHandler", DoNotGenerateAcw=true)]
		public partial class SVGHandler : global::Org.Xml.Sax.Helpers.DefaultHandler {

			/// <summary>
			/// Class reference for SVGParser$SVGHandler. It is filled on first use and also serves
			/// the non-virtual dispatch of managed subclasses.
			/// </summary>
			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$SVGHandler", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SVGHandler); }
			}

			/// <summary>
			/// Wraps an existing Java SVGHandler. Through its DefaultHandler base it can serve as a
			/// SAX handler.
			/// </summary>
			protected SVGHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the callback delegate for setColorSwap(Integer, Integer), created once.
			/// </summary>
			static Delegate cb_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_;
			static Delegate GetSetColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_Handler ()
			{
				if (cb_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_ == null)
					cb_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_);
				return cb_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Java's setColorSwap(Integer, Integer) arrives here. It returns void, so the callback
			/// is an Action and nothing goes back to Java.
			/// </summary>
			static void n_SetColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Both Integer arguments are wrapped with DoNotTransfer because their references
				// still belong to the Java caller.
				global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Integer p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetColorSwap (p0, p1);
			}

			static IntPtr id_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_;

			/// <summary>
			/// Holds the callback delegate for setWhiteMode(boolean).
			/// </summary>
			static Delegate cb_setWhiteMode_Z;
			static Delegate GetSetWhiteMode_ZHandler ()
			{
				if (cb_setWhiteMode_Z == null)
					cb_setWhiteMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetWhiteMode_Z);
				return cb_setWhiteMode_Z;
			}

			/// <summary>
			/// The Java boolean comes across as a primitive bool and is passed straight to
			/// SetWhiteMode. No reference is created or released.
			/// </summary>
			static void n_SetWhiteMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetWhiteMode (p0);
			}

			static IntPtr id_setWhiteMode_Z;

			// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.SVGHandler.SvgText']"
			[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$SVGHandler$SvgText", DoNotGenerateAcw=true)]
			public partial class SvgText : global::Java.Lang.Object {

				/// <summary>
				/// Class reference for SVGParser$SVGHandler$SvgText, filled on first read of
				/// class_ref.
				/// </summary>
				static IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$SVGHandler$SvgText", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (SvgText); }
				}

				/// <summary>
				/// Wraps an existing Java SvgText without constructing a new one.
				/// </summary>
				protected SvgText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Constructor ID for SvgText(SVGHandler, Attributes), looked up on the first plain
				/// construction.
				/// </summary>
				static IntPtr id_ctor_Lcom_sollaza_svgandroid_SVGParser_SVGHandler_Lorg_xml_sax_Attributes_;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.SVGHandler.SvgText']/constructor[@name='SVGParser.SVGHandler.SvgText' and count(parameter)=2 and parameter[1][@type='org.xml.sax.Attributes']]"
				[Register (".ctor", "(Lcom/sollaza/svgandroid/SVGParser$SVGHandler;Lorg/xml/sax/Attributes;)V", "")]
				public unsafe SvgText (global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler p0, global::Org.Xml.Sax.IAttributes p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The constructor stops when a Java peer is already attached, so the instance
					// never gets two Java objects.
					if (Handle != IntPtr.Zero)
						return;

					// Both arguments are already Java objects passed by their handles. No local
					// reference is created, so the finally block has nothing to release.
					try {
						// A managed subclass has its own Java class, so creation goes by runtime
						// type and the signature string.
						if (GetType () != typeof (SvgText)) {
							SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/sollaza/svgandroid/SVGParser$SVGHandler;Lorg/xml/sax/Attributes;)V", new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "(Lcom/sollaza/svgandroid/SVGParser$SVGHandler;Lorg/xml/sax/Attributes;)V", new JValue (p0), new JValue (p1));
							return;
						}


						// The constructor ID is looked up once against class_ref.
						if (id_ctor_Lcom_sollaza_svgandroid_SVGParser_SVGHandler_Lorg_xml_sax_Attributes_ == IntPtr.Zero)
							id_ctor_Lcom_sollaza_svgandroid_SVGParser_SVGHandler_Lorg_xml_sax_Attributes_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/sollaza/svgandroid/SVGParser$SVGHandler;Lorg/xml/sax/Attributes;)V");

						// The object is allocated and attached through SetHandle before
						// FinishCreateInstance completes the Java constructor with p0 and p1.
						SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_sollaza_svgandroid_SVGParser_SVGHandler_Lorg_xml_sax_Attributes_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_sollaza_svgandroid_SVGParser_SVGHandler_Lorg_xml_sax_Attributes_, new JValue (p0), new JValue (p1));
					} finally {
					}
				}

				/// <summary>
				/// Holds the callback delegate for isInText(), built once.
				/// </summary>
				static Delegate cb_isInText;
				static Delegate GetIsInTextHandler ()
				{
					if (cb_isInText == null)
						cb_isInText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInText);
					return cb_isInText;
				}

				/// <summary>
				/// Java calls to isInText reach this method, which returns the managed IsInText as
				/// a primitive boolean.
				/// </summary>
				static bool n_IsInText (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return __this.IsInText;
				}

				static IntPtr id_isInText;
				/// <summary>
				/// Reads Java's isInText() as a bool. The ID is looked up once, and the subclass
				/// test decides between virtual and non-virtual dispatch.
				/// </summary>
				public virtual unsafe bool IsInText {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.SVGHandler.SvgText']/method[@name='isInText' and count(parameter)=0]"
					[Register ("isInText", "()Z", "GetIsInTextHandler")]
					get {
						if (id_isInText == IntPtr.Zero)
							id_isInText = JNIEnv.GetMethodID (class_ref, "isInText", "()Z");
						try {

							if (GetType () == ThresholdType)
								return JNIEnv.CallBooleanMethod (Handle, id_isInText);
							else
								return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInText", "()Z"));
						} finally {
						}
					}
				}

				/// <summary>
				/// Holds the callback delegate for close(), created on first request.
				/// </summary>
				static Delegate cb_close;
				static Delegate GetCloseHandler ()
				{
					if (cb_close == null)
						cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
					return cb_close;
				}

				/// <summary>
				/// Java calls to close() are forwarded to the managed Close, so an override in a
				/// managed subclass runs in place of the Java body.
				/// </summary>
				static void n_Close (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.Close ();
				}

				static IntPtr id_close;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.SVGHandler.SvgText']/method[@name='close' and count(parameter)=0]"
				[Register ("close", "()V", "GetCloseHandler")]
				public virtual unsafe void Close ()
				{
					// Close looks up its method ID once. In a managed subclass, the non-virtual
					// branch runs SvgText's own Java close, so base.Close from an override reaches
					// Java and does not re-enter the override.
					if (id_close == IntPtr.Zero)
						id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
					try {

						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_close);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
					} finally {
					}
				}

				/// <summary>
				/// Holds the callback delegate for render(Canvas).
				/// </summary>
				static Delegate cb_render_Landroid_graphics_Canvas_;
				static Delegate GetRender_Landroid_graphics_Canvas_Handler ()
				{
					if (cb_render_Landroid_graphics_Canvas_ == null)
						cb_render_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Render_Landroid_graphics_Canvas_);
					return cb_render_Landroid_graphics_Canvas_;
				}

				/// <summary>
				/// Java's render(Canvas) arrives here. The Canvas reference is wrapped with
				/// DoNotTransfer, since the caller still owns it, and is passed to the managed
				/// Render.
				/// </summary>
				static void n_Render_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.Render (p0);
				}

				static IntPtr id_render_Landroid_graphics_Canvas_;

				/// <summary>
				/// Holds the callback delegate for setText(char[], int, int).
				/// </summary>
				static Delegate cb_setText_arrayCII;
				static Delegate GetSetText_arrayCIIHandler ()
				{
					if (cb_setText_arrayCII == null)
						cb_setText_arrayCII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_SetText_arrayCII);
					return cb_setText_arrayCII;
				}

				/// <summary>
				/// Java's setText(char[], int, int) arrives here. The two ints pass through
				/// unchanged, and the char array is turned into a managed char[] before SetText
				/// runs.
				/// </summary>
				static void n_SetText_arrayCII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
				{
					global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.SVGHandler.SvgText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					// GetArray builds a managed char[] from the Java array without taking
					// ownership of the caller's reference.
					char[] p0 = (char[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (char));
					__this.SetText (p0, p1, p2);
					// Any changes SetText made to the managed array are written back into the Java
					// array, so the Java caller sees them. The null check skips the copy when no
					// array was produced.
					if (p0 != null)
						JNIEnv.CopyArray (p0, native_p0);
				}

				static IntPtr id_setText_arrayCII;

			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser.StyleSet']"
		[global::Android.Runtime.Register ("com/sollaza/svgandroid/SVGParser$StyleSet", DoNotGenerateAcw=true)]
		public partial class StyleSet : global::Java.Lang.Object {

			/// <summary>
			/// Class reference for SVGParser$StyleSet, filled by FindClass on first use.
			/// </summary>
			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser$StyleSet", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (StyleSet); }
			}

			/// <summary>
			/// Wraps an existing Java StyleSet. transfer decides ownership of the reference.
			/// </summary>
			protected StyleSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the callback delegate for getStyle(String), created once.
			/// </summary>
			static Delegate cb_getStyle_Ljava_lang_String_;
			static Delegate GetGetStyle_Ljava_lang_String_Handler ()
			{
				if (cb_getStyle_Ljava_lang_String_ == null)
					cb_getStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStyle_Ljava_lang_String_);
				return cb_getStyle_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's getStyle(String) arrives here. The argument becomes a managed string,
			/// GetStyle runs, and its result goes back as a new Java string local reference.
			/// </summary>
			static IntPtr n_GetStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Sollaza.Svgandroid.SVGParser.StyleSet __this = global::Java.Lang.Object.GetObject<global::Com.Sollaza.Svgandroid.SVGParser.StyleSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this.GetStyle (p0));
				return __ret;
			}

			static IntPtr id_getStyle_Ljava_lang_String_;

		}

		/// <summary>
		/// Class reference for the outer SVGParser. Every static method below uses it as the target
		/// class for GetStaticMethodID and CallStaticObjectMethod.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sollaza/svgandroid/SVGParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// The SVGParser constructor does not use these values, because it tests GetType()
		/// directly. They serve any dispatch check on SVGParser itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SVGParser); }
		}

		/// <summary>
		/// Wraps an existing Java SVGParser without creating a new one.
		/// </summary>
		protected SVGParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the no-argument SVGParser(), looked up on the first plain
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/constructor[@name='SVGParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SVGParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached Java peer means this instance is already bound, so construction ends
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own Java class, using the "()V"
				// signature, before returning.
				if (GetType () != typeof (SVGParser)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up once and then reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle attaches the new object through TransferLocalRef before
				// FinishCreateInstance runs the Java constructor.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the static getSVGFromAsset(AssetManager, String), cached after the first
		/// call.
		/// </summary>
		static IntPtr id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromAsset' and count(parameter)=2 and parameter[1][@type='android.content.res.AssetManager'] and parameter[2][@type='java.lang.String']]"
		[Register ("getSVGFromAsset", "(Landroid/content/res/AssetManager;Ljava/lang/String;)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromAsset (global::Android.Content.Res.AssetManager p0, string p1)
		{
			// A static method has no subclass dispatch to choose, so one ID from GetStaticMethodID
			// serves every call.
			if (id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_ == IntPtr.Zero)
				id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromAsset", "(Landroid/content/res/AssetManager;Ljava/lang/String;)Lorg/xml/sax/Attributes;");

			// The asset name p1 becomes a Java string local reference. The finally block releases
			// it even if the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The Java method returns org.xml.sax.Attributes, which is wrapped as IAttributes.
				// TransferLocalRef gives the returned local reference to the wrapper.
				global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for the getSVGFromAsset overload that adds two int arguments.
		/// </summary>
		static IntPtr id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromAsset' and count(parameter)=4 and parameter[1][@type='android.content.res.AssetManager'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("getSVGFromAsset", "(Landroid/content/res/AssetManager;Ljava/lang/String;II)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromAsset (global::Android.Content.Res.AssetManager p0, string p1, int p2, int p3)
		{
			if (id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_II == IntPtr.Zero)
				id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_II = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromAsset", "(Landroid/content/res/AssetManager;Ljava/lang/String;II)Lorg/xml/sax/Attributes;");

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// p2 and p3 cross as plain ints after the AssetManager and the name, in the order
				// of the signature.
				global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromAsset_Landroid_content_res_AssetManager_Ljava_lang_String_II, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the name's local reference, matching the two-argument overload.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Method ID for the static getSVGFromInputStream(InputStream).
		/// </summary>
		static IntPtr id_getSVGFromInputStream_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromInputStream' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("getSVGFromInputStream", "(Ljava/io/InputStream;)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromInputStream (global::System.IO.Stream p0)
		{
			if (id_getSVGFromInputStream_Ljava_io_InputStream_ == IntPtr.Zero)
				id_getSVGFromInputStream_Ljava_io_InputStream_ = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromInputStream", "(Ljava/io/InputStream;)Lorg/xml/sax/Attributes;");

			// InputStreamAdapter exposes the managed Stream to Java as an InputStream, and the
			// static method receives it through this local reference.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromInputStream_Ljava_io_InputStream_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Drops the adapter's local reference once the Java call has returned or thrown.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the getSVGFromInputStream overload with two trailing int arguments.
		/// </summary>
		static IntPtr id_getSVGFromInputStream_Ljava_io_InputStream_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromInputStream' and count(parameter)=3 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getSVGFromInputStream", "(Ljava/io/InputStream;II)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromInputStream (global::System.IO.Stream p0, int p1, int p2)
		{
			if (id_getSVGFromInputStream_Ljava_io_InputStream_II == IntPtr.Zero)
				id_getSVGFromInputStream_Ljava_io_InputStream_II = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromInputStream", "(Ljava/io/InputStream;II)Lorg/xml/sax/Attributes;");

			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// The stream reference and the two ints are passed in signature order. The result
				// is wrapped the same way as in the one-argument overload.
				global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromInputStream_Ljava_io_InputStream_II, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the static getSVGFromResource(Resources, int).
		/// </summary>
		static IntPtr id_getSVGFromResource_Landroid_content_res_Resources_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromResource' and count(parameter)=2 and parameter[1][@type='android.content.res.Resources'] and parameter[2][@type='int']]"
		[Register ("getSVGFromResource", "(Landroid/content/res/Resources;I)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromResource (global::Android.Content.Res.Resources p0, int p1)
		{
			if (id_getSVGFromResource_Landroid_content_res_Resources_I == IntPtr.Zero)
				id_getSVGFromResource_Landroid_content_res_Resources_I = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromResource", "(Landroid/content/res/Resources;I)Lorg/xml/sax/Attributes;");

			// A Resources object and an int need no conversion, so unlike the string and stream
			// overloads there is no local reference to release and no try/finally.
			global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromResource_Landroid_content_res_Resources_I, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Method ID for the getSVGFromResource overload that takes three ints after the Resources.
		/// </summary>
		static IntPtr id_getSVGFromResource_Landroid_content_res_Resources_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromResource' and count(parameter)=4 and parameter[1][@type='android.content.res.Resources'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("getSVGFromResource", "(Landroid/content/res/Resources;III)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromResource (global::Android.Content.Res.Resources p0, int p1, int p2, int p3)
		{
			if (id_getSVGFromResource_Landroid_content_res_Resources_III == IntPtr.Zero)
				id_getSVGFromResource_Landroid_content_res_Resources_III = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromResource", "(Landroid/content/res/Resources;III)Lorg/xml/sax/Attributes;");

			// All three ints are passed by value in order. The returned Attributes reference is
			// owned by the new wrapper.
			global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromResource_Landroid_content_res_Resources_III, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Method ID for the static getSVGFromString(String).
		/// </summary>
		static IntPtr id_getSVGFromString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSVGFromString", "(Ljava/lang/String;)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromString (string p0)
		{
			if (id_getSVGFromString_Ljava_lang_String_ == IntPtr.Zero)
				id_getSVGFromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromString", "(Ljava/lang/String;)Lorg/xml/sax/Attributes;");

			// The string p0 becomes a Java string local reference for the call and is released in
			// finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromString_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the getSVGFromString overload with two trailing ints.
		/// </summary>
		static IntPtr id_getSVGFromString_Ljava_lang_String_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='getSVGFromString' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getSVGFromString", "(Ljava/lang/String;II)Lorg/xml/sax/Attributes;", "")]
		public static global::Org.Xml.Sax.IAttributes GetSVGFromString (string p0, int p1, int p2)
		{
			if (id_getSVGFromString_Ljava_lang_String_II == IntPtr.Zero)
				id_getSVGFromString_Ljava_lang_String_II = JNIEnv.GetStaticMethodID (class_ref, "getSVGFromString", "(Ljava/lang/String;II)Lorg/xml/sax/Attributes;");

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The string reference is passed first, then p1 and p2 as plain ints.
				global::Org.Xml.Sax.IAttributes __ret = global::Java.Lang.Object.GetObject<global::Org.Xml.Sax.IAttributes> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSVGFromString_Ljava_lang_String_II, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Method ID for the static parsePath(String), which returns an android.graphics.Path.
		/// </summary>
		static IntPtr id_parsePath_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sollaza.svgandroid']/class[@name='SVGParser']/method[@name='parsePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parsePath", "(Ljava/lang/String;)Landroid/graphics/Path;", "")]
		public static global::Android.Graphics.Path ParsePath (string p0)
		{
			if (id_parsePath_Ljava_lang_String_ == IntPtr.Zero)
				id_parsePath_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parsePath", "(Ljava/lang/String;)Landroid/graphics/Path;");

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The returned Path is wrapped with TransferLocalRef, so the wrapper owns the
				// local reference Java handed back.
				global::Android.Graphics.Path __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Path> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parsePath_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the input string's local reference after the call, whether it returned
				// or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
