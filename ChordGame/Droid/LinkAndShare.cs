/*
 * Implements ILinkAndShare on Android: it opens app store listings, shares a plain-text invitation
 * and shares a screenshot of the current screen with a score message. Both store methods go
 * through OpenPackageInStore, which picks an app-store scheme and falls back to a web listing when
 * no app can handle it. Share and OpenPackageInStore launch from the application context, so they
 * add the NewTask flag. ShareTopScreen instead needs the caller's AppCompatActivity to capture its
 * view and start the chooser.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Zendelix.Engine.AndroidEx;
using Zendelix.Services;
using Zendelix.Helper;
using IO = System.IO;
using Uri = Android.Net.Uri;

namespace ChordGame.Droid
{
    public class LinkAndShare : ILinkAndShare
    {
        public void GoToZendelix()
        {
            OpenPackageInStore("com.zendelix.android");
        }

        public void GoToPianoCompanion()
        {
            OpenPackageInStore("com.zenrerel.pianochords");
        }

        /// <summary>
        /// Sends a fixed subject and text through the system chooser, so the user picks the target
        /// app; nothing is returned or awaited.
        /// </summary>
        public void Share()
        {
            Analytics.TrackEvent(this, "Share ChordIQ");

            Context context = Application.Context;
            var sharingIntent = new Intent(Intent.ActionSend);
            sharingIntent.SetType("text/plain");
            const string shareSubject = "Check out ChordIQ";
            const string shareText = "Learn piano/guitar chords with ChordIQ.\r\nhttp://product-site.example/app/cs";

            sharingIntent.PutExtra(Intent.ExtraSubject, shareSubject);
            sharingIntent.PutExtra(Intent.ExtraText, shareText);

            var chooserIntent = Intent.CreateChooser(sharingIntent, "Share via");
            // Android requires the NewTask flag when an activity is started from a non-activity
            // context; without it StartActivity throws.
            chooserIntent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(chooserIntent);
        }

        /// <summary>
        /// Resolves the Workspace from the container on every call and hands it the caller's
        /// context unchanged.
        /// </summary>
        public void SuggestGame(object context)
        {
            var workspace = Container.Instance.Resolve<Workspace>();

            workspace.Feedback(context);
        }

        public void ShareTopScreen(object context, int? bestScore, int? bestPosition, string gameTitle, string instrument)
        {
            // The cast throws InvalidCastException if the context is not an AppCompatActivity.
            var activity = (AppCompatActivity)context;
            
            // The content view holds the app's layout without the system bars, so only that area
            // is captured.
            View contentView = activity.Window.DecorView.FindViewById (Android.Resource.Id.Content);

            // FileMode.Create below overwrites the same cached file on each share rather than
            // adding new ones.
            var localCacheFilePath = IO.Path.Combine (activity.CacheDir.AbsolutePath, "chordiq_screenshot.png");

            var filename = IO.Path.GetFileName (localCacheFilePath);

            using (var bitmap = Bitmap.CreateBitmap(contentView.Width, contentView.Height, Bitmap.Config.Argb8888))
            {
                var canvas = new Canvas(bitmap);
                contentView.Draw(canvas);

                // draw watermark
                using (var d = Android.Support.V4.Content.ContextCompat.GetDrawable(activity, Resource.Drawable.zendelix_link))
                {
                    // The watermark spans 90% of the width at a 4:1 aspect and sits in the
                    // bottom-right corner; for a 1000x1600 canvas, w is 900 and h is 225, giving
                    // bounds (100, 1375, 1000, 1600).
                    float w = (float) (canvas.Width * 0.9);
                    float h = w / 4;
                    d.SetBounds((int) (canvas.Width - w), (int) (canvas.Height - h), canvas.Width, canvas.Height);
                    d.Draw(canvas);
                }

                using (var stream = new IO.FileStream (localCacheFilePath, IO.FileMode.Create))
                {
                    // PNG is lossless, so the quality argument of 100 has no effect on the output.
                    bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream);
                }

                var subject = "ChordIQ";
                string messageText;
                // Both values are needed for the rank message; otherwise the score-only message is
                // used, where a null score is formatted as an empty string.
                if (bestPosition != null && bestScore != null)
                {
                    // The interpolated string turns each doubled brace into a single one, leaving
                    // placeholders {0} to {3} for string.Format.
                    messageText = string.Format ($"I'm #{{0}} (my score is {{1}}) in {{2}} {{3}} game! #chordiq", bestPosition, bestScore, instrument, gameTitle);
                }
                else
                {
                    messageText = string.Format ($"My best score is {{0}} in {{1}} {{2}} game! #chordiq", bestScore, instrument, gameTitle);
                }

                var sharingIntent = new Intent (Intent.ActionSend);
                sharingIntent.PutExtra (Intent.ExtraSubject, subject);
                sharingIntent.PutExtra (Intent.ExtraText, messageText);
                sharingIntent.SetType ("image/png");
                // Only the file name is passed to GetUri, not the full cache path.
                sharingIntent.PutExtra (Intent.ExtraStream, Zendelix.ContentProvider.GetUri (filename));

                activity.StartActivity (Intent.CreateChooser (sharingIntent, "Share scores"));
            }
        }

        public void OpenPackageInStore(string packageName)
        {
            // The referrer is URL-encoded so its inner ampersands and equals signs stay inside the
            // single referrer parameter.
            const string referrerUtm = "&referrer=utm_source%3Dchordiq%26utm_medium%3Dlink%26utm_campaign%3Dchordiq-android";

            var packageNameWithReferrer = packageName + referrerUtm;
            var trackingParameters = new System.Collections.Generic.Dictionary<string, object> { { "package", packageName } };

            Analytics.TrackEvent(this, "Share Start", trackingParameters);

            Context context = Application.Context;
            Intent intent;

            // The Amazon build uses its own store scheme; every other build uses the market
            // scheme.
            if (Compatibility.IsForAmazon())
            {
                intent = new Intent(Intent.ActionView,
                              Uri.Parse("amzn://apps/android?p=" + packageNameWithReferrer));
            }
            else
            {
                intent = new Intent(Intent.ActionView,
                              Uri.Parse("market://details?id=" + packageNameWithReferrer));
            }

            try
            {
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                if (Compatibility.IsForAmazon())
                {
                    intent = new Intent(Intent.ActionView, Uri.Parse("http://www.amazon.com/gp/mas/dl/android?p=" + packageNameWithReferrer));
                }
                else
                {
                    intent = new Intent(Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/details?id=" + packageNameWithReferrer));
                }

                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }

            // This event is tracked after either the direct or the fallback launch succeeds.
            Analytics.TrackEvent(this, "Share End", trackingParameters);
        }
    }
}
