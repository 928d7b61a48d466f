// Stand-in for XF.GoogleAds' AdMob interstitial provider: no ads are ever loaded; requests are kept.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;

namespace XF.GoogleAds.Platform.Droid
{
    public class AdMobProvider
    {
        // The calls the app made, in order: "Preload" or "TryShow".
        public static readonly List<string> Requests = new List<string>();

        public void Preload(Activity activity)
        {
            lock (Requests)
            {
                Requests.Add("Preload");
            }
        }

        // No ad is loaded, so none is shown.
        public Task<bool> TryShow(Activity activity)
        {
            lock (Requests)
            {
                Requests.Add("TryShow");
            }
            return Task.FromResult(false);
        }
    }
}
