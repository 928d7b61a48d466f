// Stand-in for the Crashlytics and Fabric bindings: initialisation only; the kits initialised are kept.
using System.Collections.Generic;
using Android.App;

namespace CrashlyticsKit
{
    public class Crashlytics
    {
        public static Crashlytics Instance { get; } = new Crashlytics();
    }

    public static class Initializer
    {
        public static readonly List<Crashlytics> Initialized = new List<Crashlytics>();

        public static void Initialize(Crashlytics kit)
        {
            lock (Initialized)
            {
                Initialized.Add(kit);
            }
        }
    }
}

namespace FabricSdk
{
    public class Fabric
    {
        public static Fabric Instance { get; } = new Fabric();
    }

    public static class Initializer
    {
        public static readonly List<Fabric> Initialized = new List<Fabric>();

        /// <summary>
        /// The activity argument is ignored; the instance is only recorded and no crash reporting
        /// starts.
        /// </summary>
        public static void Initialize(Fabric fabric, Activity activity)
        {
            lock (Initialized)
            {
                Initialized.Add(fabric);
            }
        }
    }
}
