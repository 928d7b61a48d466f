// Stand-in for Mono.Android's Android.Widget: layouts and widgets that keep their children, text and state,
// and the reader that turns res/layout/*.xml into views.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = attrs?.GetAttributeValue(null, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public float Weight { get; set; }
        }

        // Children side by side (or stacked), each at its own size or an equal share.
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Unlike Android's LinearLayout, which measures each child and shares leftover space
            // by weight, this stub never reads Weight, margins or padding: a child gets its
            // positive width or height, or else an equal share. For example, three match_parent
            // children in a 300 px horizontal layout get 100 px each.
            int offset = 0, count = Math.Max(1, ChildCount);
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var lp = child.LayoutParameters;
                if (Orientation == Orientation.Horizontal)
                {
                    int width = lp != null && lp.Width > 0 ? lp.Width : (r - l) / count;
                    child.Layout(offset, 0, offset + width, lp != null && lp.Height > 0 ? lp.Height : b - t);
                    offset += width;
                }
                else
                {
                    int height = lp != null && lp.Height > 0 ? lp.Height : (b - t) / count;
                    child.Layout(0, offset, lp != null && lp.Width > 0 ? lp.Width : r - l, offset + height);
                    offset += height;
                }
            }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// defStyleRes is ignored here, while Android applies it as a fallback style.
        /// </summary>
        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr)
        {
        }

        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class TextView : View
    {
        public enum BufferType
        {
            Normal, Spannable, Editable,
        }

        Java.Lang.ICharSequence _formatted;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Text = Android.Content.Res.Resources.Resolve(attrs?.GetAttributeValue(null, "text"));
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return _formatted?.ToString() ?? ""; }
            set { SetText(value == null ? null : new Java.Lang.String(value), BufferType.Normal); }
        }

        public Typeface Typeface { get; set; }
        public float TextSize { get; set; } = 14f;
        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public void SetText(string text, BufferType type) => SetText(text == null ? null : new Java.Lang.String(text), type);

        public void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            _formatted = text;
            TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(text?.ToString()));
        }

        public void SetText(int resid) => Text = Resources.GetString(resid);
        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
        /// <summary>
        /// Empty body: Android draws a text shadow with these values, but this stub keeps nothing.
        /// </summary>
        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }
        public bool AllCaps { get; private set; }
        /// <summary>
        /// Only the flag is stored; Android also shows the text in capitals through a
        /// transformation, which this stub does not do.
        /// </summary>
        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class ImageView : View
    {
        public sealed class ScaleType
        {
            ScaleType(string name)
            {
                Name = name;
            }

            public string Name { get; }
            public static ScaleType Center { get; } = new ScaleType("Center");
            public static ScaleType CenterCrop { get; } = new ScaleType("CenterCrop");
            public static ScaleType Matrix { get; } = new ScaleType("Matrix");
        }

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Drawable Drawable { get; private set; }
        public ColorFilter ColorFilter { get; private set; }

        /// <summary>
        /// Ignored here. Android stores the scale type and uses it to fit the drawable into the
        /// view.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }
        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(Resources, bm);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color.ToArgb(), mode);
        public void SetColorFilter(ColorFilter cf) => ColorFilter = cf;
        public void ClearColorFilter() => ColorFilter = null;

        protected override void OnDraw(Canvas canvas)
        {
            if (Drawable != null)
            {
                // The drawable is always stretched to the whole view, and ColorFilter is never
                // applied. Android instead follows the scale type (fit-center by default), the
                // padding and the color filter.
                Drawable.SetBounds(0, 0, Width, Height);
                Drawable.Draw(canvas);
            }
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }

    // Reads res/layout/<name>.xml. Short element names are Android widgets; dotted names are classes found by reflection,
    // made with their (Context, IAttributeSet) constructor.
    internal static class LayoutReader
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public static View Inflate(Context context, string layoutName, Assembly owner, ViewGroup root, bool attachToRoot)
        {
            var file = System.IO.Path.Combine(global::Android.Content.Res.Resources.ResourceDirectory, "layout", layoutName + ".xml");
            if (!File.Exists(file))
            {
                throw new global::Android.Content.Res.Resources.NotFoundException("Layout " + layoutName + " not found in " + file);
            }
            var element = XDocument.Load(file).Root;
            // Android throws an InflateException for a merge root unless root is non-null and
            // attachToRoot is true. This stub returns root, which may be null, and a null root
            // means no child view is made.
            if (element.Name.LocalName == "merge")
            {
                AddChildren(context, element, owner, root);
                return root;
            }
            var view = Create(context, element, owner, root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        static void AddChildren(Context context, XElement element, Assembly owner, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName == "include")
                {
                    var layout = ((string)child.Attribute("layout") ?? "").Split('/').Last();
                    var included = Inflate(context, layout, owner, parent, false);
                    if (included != parent)
                    {
                        var id = Id((string)child.Attribute(AndroidNs + "id"), owner);
                        if (id != View.NoId)
                        {
                            included.Id = id;
                        }
                        parent?.AddView(included);
                    }
                }
                else if (parent != null)
                {
                    parent.AddView(Create(context, child, owner, parent));
                }
            }
        }

        static int Id(string text, Assembly owner)
        {
            if (string.IsNullOrEmpty(text))
            {
                return View.NoId;
            }
            var parts = text.TrimStart('@', '+').Split('/');
            var id = global::Android.Content.Res.Resources.IdOf("id", parts.Last(), owner);
            return id == 0 ? View.NoId : id;
        }

        static int Size(string text, Context context)
        {
            switch (text)
            {
                // A missing size becomes wrap_content here, where Android's layout params throw
                // for a missing layout_width or layout_height.
                case null: return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
                case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
            }
            text = global::Android.Content.Res.Resources.Resolve(text);
            // Every unit except px is scaled by Density, so sp ignores the font scale and pt, in
            // and mm are treated as dp, unlike Android.
            var number = new string(text.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            float.TryParse(number, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value);
            return (int)Math.Round(text.EndsWith("px") ? value : value * context.Resources.DisplayMetrics.Density);
        }

        static View Create(Context context, XElement element, Assembly owner, ViewGroup parent)
        {
            var attributes = new AttributeSet(element.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => new KeyValuePair<string, string>(a.Name.LocalName, a.Value)));
            var type = FindType(element.Name.LocalName);
            View view;
            if (type == null)
            {
                // Android throws an InflateException for a class it cannot find; this stub makes a
                // FrameLayout instead.
                view = new FrameLayout(context, attributes);
            }
            else
            {
                var withAttributes = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
                view = withAttributes != null
                    ? (View)withAttributes.Invoke(new object[] { context, attributes })
                    : (View)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { context }, null);
            }
            view.Id = Id((string)element.Attribute(AndroidNs + "id"), owner);
            var tag = (string)element.Attribute(AndroidNs + "tag");
            if (tag != null)
            {
                view.Tag = new Java.Lang.String(tag);
            }
            int width = Size((string)element.Attribute(AndroidNs + "layout_width"), context), height = Size((string)element.Attribute(AndroidNs + "layout_height"), context);
            // The parent's own kind of layout params, as its generateLayoutParams gives.
            view.LayoutParameters = parent is RelativeLayout ? new RelativeLayout.LayoutParams(width, height)
                : parent is LinearLayout ? new LinearLayout.LayoutParams(width, height)
                : parent is FrameLayout ? new FrameLayout.LayoutParams(width, height)
                : new ViewGroup.MarginLayoutParams(width, height);
            var visibility = (string)element.Attribute(AndroidNs + "visibility");
            view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (view is ViewGroup group)
            {
                AddChildren(context, element, owner, group);
            }
            return view;
        }

        static Type FindType(string name)
        {
            if (!name.Contains('.'))
            {
                return typeof(View).Assembly.GetType("Android.Widget." + name) ?? typeof(View).Assembly.GetType("Android.Views." + name);
            }
            if (name.StartsWith("android.support.", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    Assembly.Load("Android.Support");
                }
                catch (IOException)
                {
                }
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                // Android needs the exact class name, but here a View type also matches by full
                // name ignoring case, or by its short name at the end of the element name.
                var type = types.FirstOrDefault(t => typeof(View).IsAssignableFrom(t)
                    && (string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) || name.EndsWith("." + t.Name, StringComparison.Ordinal)));
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
