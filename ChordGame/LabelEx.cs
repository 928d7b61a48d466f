/*
 * Label subclass that adds a bindable SuperScriptText string, which defaults to null; this class
 * only stores that value and does not draw it.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class LabelEx : Label
    {
        public LabelEx()
        {
        }

        public static readonly BindableProperty SuperScriptTextProperty =
            BindableProperty.Create<LabelEx, string>(p => p.SuperScriptText, default(string));

        public string SuperScriptText
        {
            get { return (string)GetValue(SuperScriptTextProperty); }
            set { SetValue(SuperScriptTextProperty, value); }
        }
    }
}
