// Stand-in for Android.Widget.Toast (used by the Zendelix engine's FormPresenter): keeps the texts it was asked to show.
using System.Collections.Generic;
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        public static readonly List<string> Shown = new List<string>();

        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            lock (Shown)
            {
                Shown.Add(_text);
            }
        }
    }
}

namespace Android.Text
{
    // Stand-in for Android.Text.TextPaint: a Paint for text (the engine's chord labels).
    public class TextPaint : Android.Graphics.Paint
    {
    }
}

namespace Android.Content
{
    // Stand-in for Android.Content.ClipData: named by a `using static` of the engine's cache file; nothing of it is used.
    public class ClipData : Java.Lang.Object
    {
    }
}

namespace Android.Provider
{
    // Stand-in for Android.Provider.MediaStore: the column names the engine's content provider answers.
    public static class MediaStore
    {
        public static class MediaColumns
        {
            public const string Data = "_data";
            public const string DateModified = "date_modified";
            public const string MimeType = "mime_type";
            public const string Size = "_size";
        }
    }
}
