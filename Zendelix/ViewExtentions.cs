/*
 * Extension methods that set a view's background on any API level and enable or disable a whole
 * view tree. From API 16 the background helpers use the Background property, and below that the
 * older SetBackgroundDrawable call.
 */
using Android.OS;
using Android.Views;
using Drawable = Android.Graphics.Drawables.Drawable;

namespace Zendelix
{
    public static class ViewExtentions
    {
        public static void SetBackgroundSafe(this View view, int drawableId)
        {
            if (Build.VERSION.SdkInt.CompareTo(BuildVersionCodes.JellyBean) >= 0)
            {
                view.Background = view.Resources.GetDrawable(drawableId);
            }
            else
            {
                view.SetBackgroundDrawable(view.Resources.GetDrawable(drawableId));
            }
        }

        public static void SetBackgroundSafe(this View view, Drawable drawable)
        {
            if (Build.VERSION.SdkInt.CompareTo(BuildVersionCodes.JellyBean) >= 0)
            {
                view.Background = drawable;
            }
            else
            {
                view.SetBackgroundDrawable(drawable);
            }
        }

        /// <summary>
        /// Recurses depth-first. Each nested ViewGroup sets its own Enabled flag on entry to the
        /// recursive call, leaf views are set directly, and null children are skipped.
        /// </summary>
        public static void SetChildrenEnabled(this ViewGroup viewGroup, bool isEnabled)
        {
            viewGroup.Enabled = isEnabled;

            for (int i = 0; i < viewGroup.ChildCount; i++)
            {
                View childView = viewGroup.GetChildAt(i);
                if (childView != null)
                {
                    if (childView is ViewGroup)
                    {
                        SetChildrenEnabled((ViewGroup) childView, isEnabled);
                    }
                    else
                    {
                        childView.Enabled = isEnabled;
                    }
                }
            }
        }
    }
}
