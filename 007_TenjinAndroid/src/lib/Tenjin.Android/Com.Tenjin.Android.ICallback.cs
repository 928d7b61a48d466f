using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tenjin.Android {

	// The callback TenjinSDK.GetDeeplink hands its deep link data to (com.tenjin.android.Callback).
	[Register ("com/tenjin/android/Callback", "", "Com.Tenjin.Android.ICallbackInvoker")]
	public partial interface ICallback : IJavaObject {

		[Register ("onSuccess", "(ZZLjava/util/Map;)V", "GetOnSuccess_ZZLjava_util_Map_Handler:Com.Tenjin.Android.ICallbackInvoker, Tenjin.Android")]
		void OnSuccess (bool clickedTenjinLink, bool isFirstSession, IDictionary<string, string>? data);
	}

	[global::Android.Runtime.Register ("com/tenjin/android/Callback", DoNotGenerateAcw=true)]
	internal partial class ICallbackInvoker : global::Java.Lang.Object, ICallback {

		static readonly JniPeerMembers _members = new JniPeerMembers ("com/tenjin/android/Callback", typeof (ICallbackInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static ICallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tenjin.android.Callback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onSuccess_ZZLjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_ZZLjava_util_Map_Handler ()
		{
			if (cb_onSuccess_ZZLjava_util_Map_ == null)
				cb_onSuccess_ZZLjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, IntPtr>) n_OnSuccess_ZZLjava_util_Map_);
			return cb_onSuccess_ZZLjava_util_Map_;
		}

		static void n_OnSuccess_ZZLjava_util_Map_ (IntPtr jnienv, IntPtr native__this, bool clickedTenjinLink, bool isFirstSession, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tenjin.Android.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var data = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (clickedTenjinLink, isFirstSession, data);
		}
#pragma warning restore 0169

		public unsafe void OnSuccess (bool clickedTenjinLink, bool isFirstSession, IDictionary<string, string>? data)
		{
			const string __id = "onSuccess.(ZZLjava/util/Map;)V";
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (clickedTenjinLink);
				__args [1] = new JniArgumentValue (isFirstSession);
				__args [2] = new JniArgumentValue (native_data);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}
	}
}
