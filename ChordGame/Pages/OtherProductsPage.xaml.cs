/*
 * A page that lists other products in a collection whose grid columns follow the orientation. The
 * title is localized and the view model comes from the app locator.
 */
using ChordGame.Models;
using ChordGame.ViewModels;
using Xamarin.Forms.Xaml;
using GridItemsLayout = Xamarin.Forms.GridItemsLayout;
using ItemsLayoutOrientation = Xamarin.Forms.ItemsLayoutOrientation;

namespace ChordGame.Pages
{
    public partial class OtherProductsPage : BasePage
    {
        private OtherProductsViewModel ViewModel => BindingContext as OtherProductsViewModel;
        
        public OtherProductsPage ()
		{
			InitializeComponent ();
			Title = Localization.GetString("our_apps");
			BindingContext = App.Locator.OtherProductsViewModel;
		}
		
		protected override void AdaptLayout() {
            base.AdaptLayout();

            // Two columns in landscape and one in portrait. The remaining-items threshold is set
            // equal to the span.
            ProductsCollection.ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                Span = IsLandscape ? 2 : 1
            };
            ProductsCollection.RemainingItemsThreshold = IsLandscape ? 2 : 1;
        }
    }
}
