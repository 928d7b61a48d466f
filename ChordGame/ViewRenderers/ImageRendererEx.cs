/*
 * Android renderer for ImageEx. It logs bitmap load failures instead of letting them escape, and
 * when ShowDefaultImage is set it shows a generated user icon if no usable image was loaded.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ChordGame;
using ChordGame.Helper;
using ChordGame.ViewRenderers;
using Zendelix;
using Zendelix.Helpers;
using Zendelix.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ImageEx), typeof(ImageRendererEx))]
namespace ChordGame.ViewRenderers
{
    public class ImageRendererEx : ImageRenderer
    {
        public ImageRendererEx()
        {
        }

        /// <summary>
        /// Because of ConfigureAwait(false), the code after the base load may run off the UI
        /// thread. That is why the drawable check is posted to the main thread and Control is
        /// checked again there. A drawable that is null or under 1 px wide counts as empty. The
        /// icon is 6% of the screen height, so a 600 dp screen gives a 36 dp icon, converted to
        /// pixels.
        /// </summary>
        protected override async System.Threading.Tasks.Task TryUpdateBitmap(Image previous = null)
        {
            try
            {
                await base.UpdateBitmap(previous).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Error("Can't download image", ex);
            }
            finally
            {
                ((IImageController)Element)?.SetIsLoading(false);
            }

            if (Control != null)
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    if (Element is ImageEx image && image.ShowDefaultImage && Control != null)
                    {
                        if (Control.Drawable == null || Control.Drawable.IntrinsicWidth < 1)
                        {
                            var defaultUserIcon = Zendelix.Graphics.Elements.User(ScreenHelper.DpToPx((float)App.ScreenHeight * 0.06f), Colors.MinorButtonColor.ToAndroid());
                            Control.SetImageDrawable(defaultUserIcon);
                        }
                    }
                });
        }
    }
}
