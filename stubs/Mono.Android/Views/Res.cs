// Stand-in for Mono.Android's Android.Content.Res: Resources reading the app's res/ folder beside the program
// (values/*.xml for strings, colors, dimens, booleans, integers; drawables as blank placeholders) and
// AssetManager reading Assets/ beside it. Ids come from the app's aapt-made Resource classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    [Flags]
    public enum ScreenLayout
    {
        SizeSmall = 1,
        SizeNormal = 2,
        SizeLarge = 3,
        SizeXlarge = 4,
        SizeMask = 15,
    }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public int SmallestScreenWidthDp { get; set; } = 360;
        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
        /// <summary>
        /// These values are fixed defaults that nothing in this stub changes, while Android fills
        /// the configuration from the device.
        /// </summary>
        public int DensityDpi { get; set; } = 320;
    }

    public class Resources : Java.Lang.Object
    {
        static readonly Dictionary<int, Tuple<string, string, Assembly>> _names = new Dictionary<int, Tuple<string, string, Assembly>>();
        static Dictionary<string, string> _values;
        readonly Context _context;

        public Resources(Context context)
        {
            _context = context;
        }

        public static Resources System { get; } = new Resources(null);

        // Where the app's res/ files are: AppContext.BaseDirectory/res unless the host says otherwise.
        public static string ResourceDirectory { get; set; } = Path.Combine(AppContext.BaseDirectory, "res");

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();
        public AssetManager Assets { get; } = new AssetManager();

        public class Theme : Java.Lang.Object
        {
        }

        // (type, name, assembly) of an id, found by reflecting over the loaded classes named Resource and their nested classes.
        public static Tuple<string, string, Assembly> NameOf(int id)
        {
            lock (_names)
            {
                if (!_names.ContainsKey(id))
                {
                    foreach (var resource in AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types).Where(t => t.Name == "Resource"))
                    {
                        foreach (var nested in resource.GetNestedTypes())
                        {
                            foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                            {
                                var value = (int)field.GetValue(null);
                                if (!_names.ContainsKey(value))
                                {
                                    _names[value] = Tuple.Create(nested.Name.ToLowerInvariant(), field.Name, resource.Assembly);
                                }
                            }
                        }
                    }
                }
                return _names.TryGetValue(id, out var name) ? name : null;
            }
        }

        static IEnumerable<Type> Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        // The id of a name, taken from the given assembly's Resource class when it has one.
        public static int IdOf(string type, string name, Assembly preferred = null)
        {
            NameOf(0);
            lock (_names)
            {
                return _names.Where(p => p.Value.Item1 == type.ToLowerInvariant() && p.Value.Item2 == name)
                    .OrderBy(p => p.Value.Item3 == preferred ? 0 : 1).Select(p => p.Key).FirstOrDefault();
            }
        }

        // "type/name" -> text, from every res/values*/ file without a qualifier other than the default.
        static string Value(string type, string name)
        {
            if (_values == null)
            {
                var values = new Dictionary<string, string>();
                var folder = Path.Combine(ResourceDirectory, "values");
                if (Directory.Exists(folder))
                {
                    foreach (var file in Directory.GetFiles(folder, "*.xml"))
                    {
                        foreach (var element in XDocument.Load(file).Root.Elements())
                        {
                            var kind = element.Name.LocalName == "item" ? (string)element.Attribute("type") : element.Name.LocalName;
                            values[kind + "/" + (string)element.Attribute("name")] = element.Value;
                        }
                    }
                }
                _values = values;
            }
            return _values.TryGetValue(type + "/" + name, out var text) ? text : null;
        }

        // Resolves "@string/x", "@color/x", "@dimen/x" to their text; plain text is returned as it is.
        public static string Resolve(string text)
        {
            for (int depth = 0; depth < 8 && text != null && text.StartsWith("@", StringComparison.Ordinal) && text.Contains('/'); depth++)
            {
                var parts = text.Substring(1).Split('/');
                var next = Value(parts[0].Split(':').Last(), parts[1]);
                if (next == null)
                {
                    break;
                }
                text = next;
            }
            return text;
        }

        string ValueOf(int id, string type)
        {
            var name = NameOf(id);
            if (name == null)
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return Resolve(Value(type, name.Item2));
        }

        /// <summary>
        /// Android throws NotFoundException when a known id has no string value; here that case
        /// gives null.
        /// </summary>
        public string GetString(int id) => ValueOf(id, "string")?.Replace("\\'", "'").Replace("\\n", "\n");
        public string GetString(int id, params Java.Lang.Object[] formatArgs) => string.Format(GetString(id), formatArgs.Cast<object>().ToArray());
        /// <summary>
        /// Android throws NotFoundException when the id has no boolean value; here a missing value,
        /// or any text other than "true", gives false.
        /// </summary>
        public bool GetBoolean(int id) => ValueOf(id, "bool") == "true";

        // Drawables are blank placeholders of the drawable's name.
        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            return new Android.Graphics.Drawables.BitmapDrawable(this, Android.Graphics.BitmapFactory.DecodeResource(this, id, null)) { ResourceName = NameOf(id)?.Item2 };
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    // Assets/ beside the program (or a folder the host sets).
    public class AssetManager : Java.Lang.Object
    {
        public static string AssetDirectory { get; set; } = Path.Combine(AppContext.BaseDirectory, "Assets");

        internal string PathOf(string name) => Path.Combine(AssetDirectory, name);

        public Stream Open(string fileName)
        {
            var path = PathOf(fileName);
            if (!File.Exists(path))
            {
                throw new Java.IO.FileNotFoundException(fileName);
            }
            return File.OpenRead(path);
        }
    }
}
