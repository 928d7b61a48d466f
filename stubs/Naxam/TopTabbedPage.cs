// Stand-in for Naxam's TopTabbedPage: a Forms tabbed page whose tabs the renderer draws on top.
using Xamarin.Forms;

namespace Naxam.Controls.Forms
{
    public class TopTabbedPage : TabbedPage
    {
    }
}
