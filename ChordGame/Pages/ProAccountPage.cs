/*
 * Page bound to the locator's ProAccountViewModel. The constructor builds the controls, then the
 * bindings, then the handlers; that order matters because the later two steps use fields the first
 * step assigns. Products are loaded again every time the page appears, and tapping a product
 * passes it to the buy command.
 */
using ChordGame.ViewModels;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    // The Pro page: current plan, the store's products (tap one to buy) and Restore.
    public class ProAccountPage : BasePage
    {
        Label _planLabel;
        ListView _productsList;
        Button _restoreButton;

        /// <summary>
        /// This is null if BindingContext is replaced with another type, and the tap handler and
        /// OnAppearing both use it without a check.
        /// </summary>
        ProAccountViewModel ViewModel => BindingContext as ProAccountViewModel;

        public ProAccountPage()
        {
            BindingContext = App.Locator.ProAccountViewModel;
            Title = AppResources.pro_account;

            SetupUserInterface();
            SetupBindings();
            SetupEventHandlers();
        }

        protected override void SetupUserInterface()
        {
            var layout = BuildLayoutWithBackgroundImage("background_image.png");
            Content = layout;

            _planLabel = new Label { TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };
            _productsList = new ListView
            {
                Header = new Label { Text = AppResources.available_products, TextColor = Color.White },
                ItemTemplate = new DataTemplate(typeof(ProductCell))
            };
            _restoreButton = new Button { Text = AppResources.restore_purchases };

            var stack = new StackLayout { Padding = new Thickness(10), Children = { _planLabel, _productsList, _restoreButton } };
            // The background layout takes constraints, and the stack is pinned at the origin and
            // sized to the parent's full width and height.
            layout.Children.Add(stack,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
        }

        protected override void SetupBindings()
        {
            _planLabel.SetBinding(Label.TextProperty, nameof(ProAccountViewModel.CurrentPlanText));
            _productsList.SetBinding(ListView.ItemsSourceProperty, nameof(ProAccountViewModel.Products));
            _restoreButton.SetBinding(Button.CommandProperty, nameof(ProAccountViewModel.RestoreCommand));
        }

        protected override void SetupEventHandlers()
        {
            // The tapped row's bound item, a product from Products, is what BuyCommand receives.
            _productsList.ItemTapped += (sender, e) => ViewModel.BuyCommand.Execute(e.Item);
        }

        /// <summary>
        /// This runs on every appearance, including a return from a pushed page, so the list is
        /// refreshed each time.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.LoadProducts();
        }

        /// <summary>
        /// Row template for a product: name and formatted price side by side. The paths come from
        /// nameof, so they follow the property names of the engine's Product type.
        /// </summary>
        class ProductCell : ViewCell
        {
            public ProductCell()
            {
                var nameLabel = new Label { TextColor = Color.White };
                nameLabel.SetBinding(Label.TextProperty, nameof(Zendelix.Engine.Services.Product.Name));
                var priceLabel = new Label { TextColor = Color.White };
                priceLabel.SetBinding(Label.TextProperty, nameof(Zendelix.Engine.Services.Product.FormattedPrice));
                View = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { nameLabel, priceLabel } };
            }
        }
    }
}
