/*
 * Shows a spinner in place of a container's content while an async job runs. AddLoadingLayout puts
 * a hidden, centred 40-unit ActivityIndicator into an absolute or relative layout. WithProgress
 * later finds that indicator among the same container's children, hides the first other child,
 * runs the job, and restores both views when the job ends. AddLoadingLayout must therefore run on
 * the container before WithProgress is called.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ChordGame
{
    public static class LayoutHelper
    {
        /// <summary>
        /// Adds the loading layout. It will be invisible and will not block interaction
        /// </summary>
        /// <param name="parent"></param>
        public static void AddLoadingLayout(View parent)
        {
            var activityIndicator = new ActivityIndicator {Color = Color.White, IsVisible = false};
            
            // Other parent types get no indicator, which makes a later WithProgress call throw.
            // With PositionProportional, 0.5 places the box at half of the space left beside it,
            // so a 40x40 indicator in a 400-wide parent starts at x 180.
            if (parent is AbsoluteLayout)
            {
                (parent as AbsoluteLayout).Children.Add(
                    activityIndicator,
                    new Rectangle(0.5, 0.5, 40, 40),
                    AbsoluteLayoutFlags.PositionProportional);
            }
            else if (parent is RelativeLayout)
            {
                (parent as RelativeLayout).Children.Add(activityIndicator,
                                                        Constraint.RelativeToParent(p => (p.Width - activityIndicator.Width) / 2),
                                                        Constraint.RelativeToParent(p => (p.Height - activityIndicator.Height) / 2),
                                                        Constraint.Constant(40),
                                                        Constraint.Constant(40));
            }
        }

        /// <summary>
        /// Fires the given async Task showing a progress indicator.
        /// </summary>
        /// <param name="contentView">Content view.</param>
        /// <param name="t">Function to be executed.</param>
        public static async Task<bool> WithProgress(View contentView, Func<Task<bool>> t)
        {
            if (contentView is Layout<View>)
            {
                var activityIndicator = (contentView as Layout<View>).Children
                                        .Where(c => c is ActivityIndicator)
                                        .FirstOrDefault() as ActivityIndicator;

                // First throws when every child is an indicator. If the first non-indicator child
                // is not a Layout<View>, it becomes null and leads to the
                // InvalidOperationException below.
                var parentLayout = (contentView as Layout<View>).Children
                                   .First(c => !(c is ActivityIndicator)) as Layout<View>;
                
                if (activityIndicator != null && parentLayout != null)
                {
                    parentLayout.IsVisible = false;
                    activityIndicator.IsRunning = true;
                    activityIndicator.IsVisible = true;

                    bool result = false;
                    // The finally block restores the content and stops the spinner whether the job
                    // returns or throws; an exception still propagates to the caller.
                    try
                    {
                        result = await t();
                    }
                    finally
                    {
                        parentLayout.IsVisible = true;
                        activityIndicator.IsRunning = false;
                        activityIndicator.IsVisible = false;
                    }

                    return result;
                }
                else
                    throw new InvalidOperationException("You should add ActivityIndicator and some parent Layout<View> to this content container first.");
            }
            else
                throw new InvalidCastException("contentView should be a Layout<View>.");
        }
    }
}
