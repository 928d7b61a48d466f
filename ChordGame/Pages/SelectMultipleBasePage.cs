/*
 * Abstract searchable selection page. Subclasses supply PrepareList, which runs again on every
 * appearance and every change to the search text and replaces the ItemsSource. Choosing a row
 * clears the list's selection and then updates the wrapper's IsSelected according to the page
 * type.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    // A searchable list; choosing an item runs its ActionOnSelected (Toggle pages also unselect).
    public abstract class SelectMultipleBasePage<T> : BasePage
    {
        readonly SelectPageType _pageType;
        readonly Entry _searchEntry;
        readonly ListView _listView;

        protected SelectMultipleBasePage(SelectPageType pageType, string searchPlaceholder)
        {
            _pageType = pageType;
            BackgroundColor = Colors.BackgroundColor;

            _searchEntry = new Entry { Placeholder = searchPlaceholder, TextColor = Color.White, PlaceholderColor = Color.Gray };
            _searchEntry.TextChanged += (sender, e) => RefreshList();

            _listView = new ListView
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof(SelectionCell)),
                BackgroundColor = Colors.BackgroundColor,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            _listView.ItemSelected += (sender, e) => OnItemSelected(e.SelectedItem as WrappedSelection<T>);

            Content = new StackLayout { Padding = new Thickness(10), Children = { _searchEntry, _listView } };
        }

        protected abstract List<WrappedSelection<T>> PrepareList(string filter);

        protected override void OnAppearing()
        {
            base.OnAppearing();
            RefreshList();
        }

        void RefreshList()
        {
            // The filter is the trimmed search text, or null while the entry has never held text,
            // so PrepareList must accept null.
            _listView.ItemsSource = PrepareList(_searchEntry.Text?.Trim());
        }

        void OnItemSelected(WrappedSelection<T> selection)
        {
            if (selection == null)
            {
                return;
            }
            // Clearing the selection raises ItemSelected again with null, which the check above
            // ignores. This is what lets the same row be chosen again.
            _listView.SelectedItem = null;
            // PlusButton pages always set the flag, so every tap runs the action. Other page types
            // flip it: tapping a selected row unselects it without running the action.
            selection.IsSelected = _pageType == SelectPageType.PlusButton || !selection.IsSelected;
            if (selection.IsSelected)
            {
                selection.ActionOnSelected?.Invoke(selection.Item);
            }
        }

        /// <summary>
        /// Binds to Item.Name and Item.Description on the wrapper, so T needs both properties for
        /// the text to show. The cell does not display IsSelected.
        /// </summary>
        public class SelectionCell : ViewCell
        {
            public SelectionCell()
            {
                var nameLabel = new Label { TextColor = Color.White, FontAttributes = FontAttributes.Bold };
                nameLabel.SetBinding(Label.TextProperty, "Item.Name");
                var descriptionLabel = new Label { TextColor = Color.Gray };
                descriptionLabel.SetBinding(Label.TextProperty, "Item.Description");
                View = new StackLayout { Padding = new Thickness(10, 5), Children = { nameLabel, descriptionLabel } };
            }
        }
    }
}
