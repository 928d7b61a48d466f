/*
 * Extends ViewCell with two bindable properties: a selection background color that defaults to
 * red, and a selected flag that defaults to false. This class stores both values but does not
 * apply either one itself.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using ChordGame;
using ChordGame.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


namespace ChordGame
{
    public class CustomSelectedBackgroundCell : ViewCell
    {
        public static readonly BindableProperty SelectedBackgroundColorProperty = BindableProperty.Create<CustomSelectedBackgroundCell, Xamarin.Forms.Color>(p => p.SelectedBackgroundColor, Xamarin.Forms.Color.Red);
        public Xamarin.Forms.Color SelectedBackgroundColor
        {
            get { return (Xamarin.Forms.Color)GetValue(SelectedBackgroundColorProperty); }
            set { SetValue(SelectedBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so a new cell starts unselected until a binding or a caller sets it.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create<CustomSelectedBackgroundCell, bool>(p => p.IsSelected, false);
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
    }
}
