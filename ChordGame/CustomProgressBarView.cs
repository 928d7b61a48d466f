/*
 * A BoxView that carries two extra float values, CurrentValue and CornerRadius, as bindable
 * properties so bindings and styles can set them; it holds no drawing code itself.
 */
using Xamarin.Forms;
using System.Linq.Expressions;

namespace ChordGame
{
    public class CustomProgressBarView : BoxView
    {
        /// <summary>
        /// The generic Create overload takes the property name from the lambda, and both properties
        /// default to 0.
        /// </summary>
        public static readonly BindableProperty CurrentValueProperty =
                                BindableProperty.Create<CustomProgressBarView, float>(p => p.CurrentValue, 0.0f);

        public float CurrentValue
        {
            get { return (float)GetValue(CurrentValueProperty); }
            set { SetValue(CurrentValueProperty, value); }
        }

        public static readonly BindableProperty CornerRadiusProperty =
                                BindableProperty.Create<CustomProgressBarView, float>(p => p.CornerRadius, 0.0f);

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }
}
