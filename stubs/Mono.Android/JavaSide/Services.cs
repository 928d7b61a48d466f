// Stand-ins for the Java side of two bound libraries: Tenjin (com.tenjin.android.TenjinSDK: getInstance hands back
// one instance per API key; connect and the rest are only kept in JavaHost's log) and the SVG parser
// (com.sollaza.svgandroid.SVGParser: calls kept; parsePath answers with a Path read from the SVG path data).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace JavaSide
{
    public static class TenjinService
    {
        public const string SdkClass = "com/tenjin/android/TenjinSDK";
        static readonly Dictionary<string, IntPtr> _instances = new Dictionary<string, IntPtr>();

        internal static void Register()
        {
            JavaHost.RegisterStandIn(SdkClass, Answer);
        }

        static object Answer(JniCall call)
        {
            if (!call.Method.StartsWith("getInstance", StringComparison.Ordinal))
            {
                return null;
            }
            var apiKey = call.Arguments.Length > 1 ? call.Arguments[1] as string ?? "" : "";
            lock (_instances)
            {
                if (!_instances.TryGetValue(apiKey, out var handle))
                {
                    handle = _instances[apiKey] = JavaHost.NewInstance(SdkClass);
                }
                return handle;
            }
        }
    }

    public static class SvgParser
    {
        public const string ParserClass = "com/sollaza/svgandroid/SVGParser";

        internal static void Register()
        {
            JavaHost.RegisterStandIn(ParserClass, Answer);
        }

        static object Answer(JniCall call)
        {
            if (call.Method == "parsePath" && call.Arguments[0] is string data)
            {
                return Android.Graphics.Path.FromSvgData(data);
            }
            return null;
        }
    }
}
