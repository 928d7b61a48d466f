// Stand-in for Plugin.CurrentActivity: keeps the activity it was given.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        private static readonly ICurrentActivity _current = new CurrentActivityImplementation();

        public static ICurrentActivity Current
        {
            get { return _current; }
        }
    }

    public class CurrentActivityImplementation : ICurrentActivity
    {
        public Activity Activity { get; set; }

        /// <summary>
        /// Stores it only; the plugin also hooks lifecycle callbacks that keep Activity current.
        /// </summary>
        public void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }
}
