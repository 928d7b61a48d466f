// Stand-in for Mono.Android's Android.Util, Android.Text and Java.Util pieces the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Every instance reports a fixed 1080 by 1920 screen at density 2 and 320 dpi, whereas
        /// Android fills these from the device's actual display.
        /// </summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public int DensityDpi { get; set; } = 320;
        public float Xdpi { get; set; } = 320f;
    }

    public enum ComplexUnitType
    {
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                // The listed units follow Android's formulas, but any other unit returns the value
                // unchanged here, whereas Android returns 0 for a unit it does not know.
                default: return value;
            }
        }
    }

    public interface IAttributeSet : IJavaObject
    {
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceUri, string name);
    }

    // The attributes of one layout element, as LayoutInflater read them.
    public class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<KeyValuePair<string, string>> _attributes;

        public AttributeSet(IEnumerable<KeyValuePair<string, string>> attributes)
        {
            _attributes = attributes.ToList();
        }

        public string GetAttributeValue(int index) => _attributes[index].Value;
        /// <summary>
        /// The namespace is ignored and the first attribute with a matching name wins, whereas
        /// Android's AttributeSet matches the namespace too.
        /// </summary>
        public string GetAttributeValue(string namespaceUri, string name) => _attributes.Where(a => a.Key == name).Select(a => a.Value).FirstOrDefault();
    }

    // A cache holding up to MaxSize units (SizeOf), dropping the least recently used entries.
    public class LruCache : Java.Lang.Object
    {
        readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> _order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>();
        readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> _nodes = new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>>();
        int _size;

        public LruCache(int maxSize)
        {
            // No check is made on maxSize here, whereas Android's LruCache throws when maxSize is
            // 0 or less.
            MaxSize = maxSize;
        }

        protected LruCache(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int MaxSize { get; private set; }
        public int Size() => _size;

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value) => 1;
        protected virtual void EntryRemoved(bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue, Java.Lang.Object newValue) { }
        protected virtual Java.Lang.Object Create(Java.Lang.Object key) => null;

        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            lock (_nodes)
            {
                if (key != null && _nodes.TryGetValue(key, out var node))
                {
                    _order.Remove(node);
                    _order.AddFirst(node);
                    return node.Value.Value;
                }
            }
            // On a miss, Create's result is returned but never stored, whereas Android's LruCache
            // puts a non-null created value into the cache.
            return Create(key);
        }

        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            Java.Lang.Object previous = null;
            lock (_nodes)
            {
                if (_nodes.TryGetValue(key, out var old))
                {
                    previous = old.Value.Value;
                    _size -= SizeOf(key, previous);
                    _order.Remove(old);
                }
                _nodes[key] = _order.AddFirst(new KeyValuePair<Java.Lang.Object, Java.Lang.Object>(key, value));
                _size += SizeOf(key, value);
            }
            if (previous != null)
            {
                EntryRemoved(false, key, previous, value);
            }
            TrimToSize(MaxSize);
            return previous;
        }

        public Java.Lang.Object Remove(Java.Lang.Object key)
        {
            KeyValuePair<Java.Lang.Object, Java.Lang.Object> entry;
            lock (_nodes)
            {
                if (!_nodes.TryGetValue(key, out var node))
                {
                    return null;
                }
                entry = node.Value;
                _order.Remove(node);
                _nodes.Remove(key);
                _size -= SizeOf(entry.Key, entry.Value);
            }
            EntryRemoved(false, entry.Key, entry.Value, null);
            return entry.Value;
        }

        public void TrimToSize(int maxSize)
        {
            while (true)
            {
                KeyValuePair<Java.Lang.Object, Java.Lang.Object> entry;
                lock (_nodes)
                {
                    if (_size <= maxSize || _order.Last == null)
                    {
                        return;
                    }
                    entry = _order.Last.Value;
                    _order.RemoveLast();
                    _nodes.Remove(entry.Key);
                    _size -= SizeOf(entry.Key, entry.Value);
                }
                EntryRemoved(true, entry.Key, entry.Value, null);
            }
        }

        public void EvictAll() => TrimToSize(-1);
    }
}

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
        InclusiveInclusive = 18,
        ExclusiveExclusive = 33,
    }

    public interface ISpannable : Java.Lang.ICharSequence
    {
    }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;

        public SpannableString(string text)
        {
            _text = text ?? "";
        }

        public List<Tuple<Java.Lang.Object, int, int>> Spans { get; } = new List<Tuple<Java.Lang.Object, int, int>>();
        /// <summary>
        /// Only records the span: the flags are ignored and start and end are not checked, whereas
        /// Android throws when they fall outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add(Tuple.Create(what, start, end));
        public int Length() => _text.Length;
        public override string ToString() => _text;
    }

    public class SpannableStringBuilder : Java.Lang.Object, ISpannable
    {
        readonly System.Text.StringBuilder _text;

        public SpannableStringBuilder()
        {
            _text = new System.Text.StringBuilder();
        }

        public SpannableStringBuilder(string text)
        {
            _text = new System.Text.StringBuilder(text ?? "");
        }

        public List<Tuple<Java.Lang.Object, int, int>> Spans { get; } = new List<Tuple<Java.Lang.Object, int, int>>();
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add(Tuple.Create(what, start, end));
        public SpannableStringBuilder Append(string text) { _text.Append(text); return this; }
        public int Length() => _text.Length;
        public override string ToString() => _text.ToString();
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
            ForegroundColor = color.ToArgb();
        }

        public ForegroundColorSpan(int color)
        {
            ForegroundColor = color;
        }

        public int ForegroundColor { get; }
    }

    public class RelativeSizeSpan : Java.Lang.Object
    {
        public RelativeSizeSpan(float proportion)
        {
            SizeChange = proportion;
        }

        public float SizeChange { get; }
    }
}

namespace Android.Webkit
{
    // MainActivity imports this namespace and uses none of its types.
    internal static class Placeholder
    {
    }
}
