/*
 * JNI binding methods for the Java classes NumberParse, Properties, SVGHandler, SvgText and
 * StyleSet. Each method looks up its Java method ID once and caches it in a field, then packs the
 * arguments into a stack-allocated JValue array. It calls virtually when the object's runtime type
 * is exactly the binding type (ThresholdType). For a managed subclass it calls non-virtually on
 * ThresholdClass, so the Java side runs its own method instead of dispatching back into the
 * managed override. Java strings and arrays created for arguments are local references that are
 * freed in finally blocks. Returned references are taken with TransferLocalRef, which converts
 * them and releases them.
 */
using System;
using Android.Runtime;

namespace Com.Sollaza.Svgandroid {
	// The managed methods that SVGParser.cs's callbacks (n_...) call: each calls its Java method through JNIEnv.
	public partial class SVGParser {

		public partial class NumberParse {

			/// <summary>
			/// Binds Java getNumber(int) returning float. The third argument names the connector
			/// used when Java calls into a managed override.
			/// </summary>
			[Register ("getNumber", "(I)F", "GetGetNumber_IHandler")]
			public virtual unsafe float GetNumber (int p0)
			{
				// The method ID is looked up only while the cached field is still zero; later
				// calls reuse it.
				if (id_getNumber_I == IntPtr.Zero)
					id_getNumber_I = JNIEnv.GetMethodID (class_ref, "getNumber", "(I)F");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// The exact-type test separates plain binding instances from managed subclasses. A
				// subclass goes through the non-virtual path so a base call from its override
				// cannot loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getNumber_I, __args);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumber", "(I)F"), __args);
			}
		}

		public partial class Properties {

			/// <summary>
			/// Shared by the Properties methods that take one string and return an object. The ID
			/// field is passed by ref so the first lookup fills the caller's own cache. It returns
			/// the raw local reference, which each caller must wrap with TransferLocalRef.
			/// </summary>
			unsafe IntPtr CallStringArgMethod (ref IntPtr id, string name, string signature, string p0)
			{
				if (id == IntPtr.Zero)
					id = JNIEnv.GetMethodID (class_ref, name, signature);
				// A local Java string is created for the argument; it must be deleted after the
				// call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (GetType () == ThresholdType)
						return JNIEnv.CallObjectMethod (Handle, id, __args);
					else
						return JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, name, signature), __args);
				} finally {
					// Deleted even if the call throws. Only the argument reference is freed; the
					// returned reference is left to the caller.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("getAttr", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetAttr_Ljava_lang_String_Handler")]
			public virtual string GetAttr (string p0)
			{
				// GetString with TransferLocalRef builds the managed string and releases the local
				// reference in one step.
				return JNIEnv.GetString (CallStringArgMethod (ref id_getAttr_Ljava_lang_String_, "getAttr", "(Ljava/lang/String;)Ljava/lang/String;", p0), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("getColorValue", "(Ljava/lang/String;)Ljava/lang/Integer;", "GetGetColorValue_Ljava_lang_String_Handler")]
			public virtual global::Java.Lang.Integer GetColorValue (string p0)
			{
				// GetObject wraps the returned reference in a Java.Lang.Integer and takes
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (CallStringArgMethod (ref id_getColorValue_Ljava_lang_String_, "getColorValue", "(Ljava/lang/String;)Ljava/lang/Integer;", p0), JniHandleOwnership.TransferLocalRef);
			}

			[Register ("getFloat", "(Ljava/lang/String;)Ljava/lang/Float;", "GetGetFloat_Ljava_lang_String_Handler")]
			public virtual global::Java.Lang.Float GetFloat (string p0)
			{
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (CallStringArgMethod (ref id_getFloat_Ljava_lang_String_, "getFloat", "(Ljava/lang/String;)Ljava/lang/Float;", p0), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// This overload repeats the helper's pattern inline because the helper passes only one
			/// string argument.
			/// </summary>
			[Register ("getFloat", "(Ljava/lang/String;F)Ljava/lang/Float;", "GetGetFloat_Ljava_lang_String_FHandler")]
			public virtual unsafe global::Java.Lang.Float GetFloat (string p0, float p1)
			{
				if (id_getFloat_Ljava_lang_String_F == IntPtr.Zero)
					id_getFloat_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "getFloat", "(Ljava/lang/String;F)Ljava/lang/Float;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (p1);
					IntPtr __ret;
					if (GetType () == ThresholdType)
						__ret = JNIEnv.CallObjectMethod (Handle, id_getFloat_Ljava_lang_String_F, __args);
					else
						__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFloat", "(Ljava/lang/String;F)Ljava/lang/Float;"), __args);
					// Returning inside try still runs the finally, so the argument string is freed
					// after the wrapper is built.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler")]
			public virtual string GetString (string p0)
			{
				return JNIEnv.GetString (CallStringArgMethod (ref id_getString_Ljava_lang_String_, "getString", "(Ljava/lang/String;)Ljava/lang/String;", p0), JniHandleOwnership.TransferLocalRef);
			}
		}

		public partial class SVGHandler {

			/// <summary>
			/// Both Integer arguments are passed as Java object references.
			/// </summary>
			[Register ("setColorSwap", "(Ljava/lang/Integer;Ljava/lang/Integer;)V", "GetSetColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_Handler")]
			public virtual unsafe void SetColorSwap (global::Java.Lang.Integer p0, global::Java.Lang.Integer p1)
			{
				if (id_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setColorSwap", "(Ljava/lang/Integer;Ljava/lang/Integer;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setColorSwap_Ljava_lang_Integer_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColorSwap", "(Ljava/lang/Integer;Ljava/lang/Integer;)V"), __args);
			}

			/// <summary>
			/// The bool becomes a JNI boolean in the argument array.
			/// </summary>
			[Register ("setWhiteMode", "(Z)V", "GetSetWhiteMode_ZHandler")]
			public virtual unsafe void SetWhiteMode (bool p0)
			{
				if (id_setWhiteMode_Z == IntPtr.Zero)
					id_setWhiteMode_Z = JNIEnv.GetMethodID (class_ref, "setWhiteMode", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setWhiteMode_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWhiteMode", "(Z)V"), __args);
			}

			public partial class SvgText {

				[Register ("render", "(Landroid/graphics/Canvas;)V", "GetRender_Landroid_graphics_Canvas_Handler")]
				public virtual unsafe void Render (global::Android.Graphics.Canvas p0)
				{
					if (id_render_Landroid_graphics_Canvas_ == IntPtr.Zero)
						id_render_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "render", "(Landroid/graphics/Canvas;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_render_Landroid_graphics_Canvas_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "render", "(Landroid/graphics/Canvas;)V"), __args);
				}

				/// <summary>
				/// Binds setText(char[], int, int); the two ints are passed unchanged after the
				/// array.
				/// </summary>
				[Register ("setText", "([CII)V", "GetSetText_arrayCIIHandler")]
				public virtual unsafe void SetText (char[] p0, int p1, int p2)
				{
					if (id_setText_arrayCII == IntPtr.Zero)
						id_setText_arrayCII = JNIEnv.GetMethodID (class_ref, "setText", "([CII)V");
					// The managed chars are copied into a new Java char array for the call.
					IntPtr native_p0 = JNIEnv.NewArray (p0);
					try {
						JValue* __args = stackalloc JValue [3];
						__args [0] = new JValue (native_p0);
						__args [1] = new JValue (p1);
						__args [2] = new JValue (p2);

						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setText_arrayCII, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setText", "([CII)V"), __args);
					} finally {
						if (p0 != null) {
							// Copies the Java array back into p0, so any change the Java side made
							// to the array is visible to the caller. When p0 is null, nothing is
							// copied back or deleted.
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}
				}
			}
		}

		public partial class StyleSet {

			/// <summary>
			/// Same one-string-argument pattern as the Properties helper, written inline for
			/// StyleSet.
			/// </summary>
			[Register ("getStyle", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStyle_Ljava_lang_String_Handler")]
			public virtual unsafe string GetStyle (string p0)
			{
				if (id_getStyle_Ljava_lang_String_ == IntPtr.Zero)
					id_getStyle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getStyle", "(Ljava/lang/String;)Ljava/lang/String;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					IntPtr __ret;
					if (GetType () == ThresholdType)
						__ret = JNIEnv.CallObjectMethod (Handle, id_getStyle_Ljava_lang_String_, __args);
					else
						__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyle", "(Ljava/lang/String;)Ljava/lang/String;"), __args);
					// The returned Java string becomes a managed string, and its local reference
					// is released.
					return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
