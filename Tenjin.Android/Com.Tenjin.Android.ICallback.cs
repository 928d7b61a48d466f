using Android.Runtime;

namespace Com.Tenjin.Android {

	// The callback TenjinSDK.GetDeeplink hands its deep link data to (com.tenjin.android.Callback).
	[Register ("com/tenjin/android/Callback")]
	public partial interface ICallback : IJavaObject {
	}
}
