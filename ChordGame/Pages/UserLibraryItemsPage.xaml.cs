/*
 * A page listing the items of one user library. It chooses the chords or scales item view model by
 * the library's type, sets the title to the library name and localises the Done toolbar item. It
 * hands the library to the view model in the constructor, then fills items on each appearance and
 * saves the library on each disappearance.
 */
using ChordGame.Models;
using ChordGame.ViewModels;
using Zendelix.Graphics;
using Zendelix.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ChordGame.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserLibraryItemsPage : BasePage
    {
        /// <summary>
        /// Each read renders a new 50 dp delete-bin icon stream, converted to pixels.
        /// </summary>
        public ImageSource DeleteImageSource => ImageSource.FromStream(() =>
            Elements.RemoveBin(ScreenHelper.DpToPx(50)).ToStream());

        public float MainItemFontSize => FontService.Instance.GetFontSize(1.1f);

        public float GroupItemFontSize => FontService.Instance.GetFontSize(1.3f);

        public float SecondaryItemFontSize => FontService.Instance.GetFontSize(0.8f);

        private BaseUserLibraryItemsViewModel ViewModel => BindingContext as BaseUserLibraryItemsViewModel;

        public UserLibraryItemsPage(UserLibrariesListItemDto selectedLibrary)
        {
            InitializeComponent();

            // Only Chords and Scales are handled here. For any other type BindingContext stays as
            // it was.
            switch (selectedLibrary.LibraryType)
            {
                case UserLibraryType.Chords:
                    BindingContext = App.Locator.ChordsUserLibraryItemsViewModel;
                    break;
                case UserLibraryType.Scales:
                    BindingContext = App.Locator.ScaleUserLibraryItemsViewModel;
                    break;
            }

            Title = selectedLibrary.Name;
            DoneToolbarItem.Text = Localization.GetString("done");
            // Set in the constructor, before OnAppearing calls FillItems.
            ViewModel.CurrentLibrary = selectedLibrary;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.FillItems();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The library is saved every time the page leaves the screen.
            ViewModel.SaveLibrary();
        }
    }
}
