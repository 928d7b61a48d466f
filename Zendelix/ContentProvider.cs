using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using Java.IO;
using Java.Lang;
using Zendelix.Services;

namespace Zendelix
{
    /// <summary>
    /// GrantUriPermissions lets the app grant other apps temporary access to individual URIs such
    /// as those built by GetUri.
    /// </summary>
    [ContentProvider(new[] {AUTHORITY}, GrantUriPermissions = true)]
    public class ContentProvider : global::Android.Content.ContentProvider
    {
        public const string AUTHORITY = "com.zendelix.chordiq.android.provider";

        private UriMatcher uriMatcher;

        public static Uri GetUri(string file)
        {
            return Uri.Parse(GetUriAsString(file));
        }

        public static string GetUriAsString(string file)
        {
            return $"content://{AUTHORITY}/{file}";
        }

        public override bool OnCreate()
        {
            uriMatcher = new UriMatcher(UriMatcher.NoMatch);
            // "*" matches any single path segment, so a URI with nested segments gets NoMatch and
            // OpenFile rejects it.
            uriMatcher.AddURI(AUTHORITY, "*", 1);

            return true;
        }

        // The requested mode is ignored, and the file is always opened read-only.
        public override ParcelFileDescriptor OpenFile(Uri uri, string mode)
        {
            if (uriMatcher.Match(uri) == 1)
            {
                return ParcelFileDescriptor.Open(new Java.IO.File(getFileName(uri)), ParcelFileMode.ReadOnly);
            }

            Logger.Error("Unsupported uri: '" + uri + "'.");
            throw new FileNotFoundException("Unsupported uri: " + uri.ToString());
        }

        // Both paths are canonicalized, so ".." and symbolic links in the segment are resolved
        // before the prefix check. For example, a segment decoding to "../shared_prefs/x" resolves
        // outside the cache directory and is rejected. The trailing "/" in the check also rejects
        // the cache directory itself and sibling directories whose names merely start with the
        // same text.
        private string getFileName(Uri uri)
        {
            string cachePath = Context.CacheDir.CanonicalPath;
            string segment = uri.LastPathSegment;
            if (segment != null)
            {
                string filePath = new File(cachePath + "/" + segment).CanonicalPath;
                if (filePath.StartsWith(cachePath + "/", System.StringComparison.Ordinal))
                {
                    return filePath;
                }
            }

            Logger.Error("Unsupported uri: '" + uri + "'.");
            throw new FileNotFoundException("Unsupported uri: " + uri.ToString());
        }

        // Not supported
        public override int Delete(Uri uri, string selection, string[] selectionArgs)
        {
            return 0;
        }

        // Matching is on the path suffix and is case-sensitive, so "A.PNG" yields null, as does
        // any unlisted extension.
        public override string GetType(Uri uri)
        {
            string path = uri.Path;
            if (path != null)
            {
                if (path.EndsWith(".png"))
                {
                    return "image/png";
                }

                if (path.EndsWith(".mp3"))
                {
                    return "audio/mpeg3";
                }

                if (path.EndsWith(".mid"))
                {
                    return "audio/midi";
                }
            }

            return null;
        }

        // Not supported
        public override Uri Insert(Uri uri, ContentValues values)
        {
            return null;
        }

        // With a null projection the single row holds the last segment, the file's length, 0 and
        // the MIME type from GetType. Display name, size, data, MIME type and date_added are
        // matched ignoring case, and the other names are matched case-sensitively. Columns it does
        // not recognize stay null.
        public override ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (projection == null)
            {
                projection = new[] {"_display_name", "_size", "_id", "mime_type"};
            }

            string type = GetType(uri);
            // Every date column reports the time of the query, not the file's modification time.
            long dateModified = JavaSystem.CurrentTimeMillis();

            MatrixCursor cursor = new MatrixCursor(projection);
            // Throws before any row is built if the URI resolves outside the cache directory; a
            // missing file still yields a row, with length 0 from File.length.
            File file = new File(getFileName(uri));

            Object[] values = new Object[projection.Length];
            for (int i = 0; i < projection.Length; i++)
            {
                string column = projection[i];
                if (string.Compare(column, "_display_name", true) == 0)
                {
                    values[i] = uri.LastPathSegment;
                }
                else if (string.Compare(column, global::Android.Provider.MediaStore.MediaColumns.Size, true) == 0)
                {
                    values[i] = file.Length();
                }
                else if (string.Compare(column, global::Android.Provider.MediaStore.MediaColumns.Data, true) == 0)
                {
                    // The data column receives the File object itself rather than a path string.
                    values[i] = file;
                }
                else if (string.Compare(column, global::Android.Provider.MediaStore.MediaColumns.MimeType, true) == 0)
                {
                    values[i] = type;
                }
                else if (string.Compare(column, "date_added", true) == 0 ||
                         string.Compare(column, global::Android.Provider.MediaStore.MediaColumns.DateModified) == 0 ||
                         string.Compare(column, "datetaken") == 0)
                {
                    values[i] = dateModified;
                }
                else if (string.Compare(column, "_id") == 0)
                {
                    values[i] = 0;
                }
                else if (string.Compare(column, "orientation") == 0)
                {
                    values[i] = "vertical";
                }
            }

            cursor.AddRow(values);

            return cursor;
        }

        // Not supported
        public override int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs)
        {
            return 0;
        }
    }
}
