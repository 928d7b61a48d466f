/*
 * Adds two bindable properties to Entry: HasBorder (false by default) and Padding (zero by
 * default). Both are stored through GetValue and SetValue, so bindings and a platform renderer can
 * read them and watch for changes.
 */
using Xamarin.Forms;

namespace ChordGame
{
    // An entry with an optional rounded border and inner padding (drawn by EntryExRenderer).
    public class EntryEx : Entry
    {
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create<EntryEx, bool>(p => p.HasBorder, false);

        public static readonly BindableProperty PaddingProperty = BindableProperty.Create<EntryEx, Thickness>(p => p.Padding, default(Thickness));

        public bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
    }
}
