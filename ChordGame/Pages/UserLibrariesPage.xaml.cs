/*
 * A page listing the user's libraries whose view model is chosen by library type: chords, scales
 * or guitar tunings. Items are refilled each time it appears and the library is saved each time it
 * disappears. It exposes icon image sources and scaled font sizes as public properties. The file
 * also holds two plain data carriers: navigation arguments for a guitar chords page, and a payload
 * that bundles a guitar chord with its sequencer chord, a tap callback and a tuning.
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
    public partial class UserLibrariesPage : BasePage
    {
        /// <summary>
        /// Each read builds a new ImageSource whose stream factory renders the folder icon at 50
        /// dp, converted to pixels for the current screen.
        /// </summary>
        public ImageSource RegularItemImageSource => ImageSource.FromStream(() =>
            Elements.Folder(ScreenHelper.DpToPx(50)).ToStream());

        public ImageSource DeleteImageSource => ImageSource.FromStream(() =>
            Elements.RemoveBin(ScreenHelper.DpToPx(50)).ToStream());

        public ImageSource AddImageSource => ImageSource.FromStream(() =>
            Elements.Add(ScreenHelper.DpToPx(50), Color.White.ToPlatform()).ToStream());

        /// <summary>
        /// Font sizes come from FontService with a scale factor, here 1.1 for main text and 0.8 for
        /// secondary text.
        /// </summary>
        public float MainItemFontSize => FontService.Instance.GetFontSize(1.1f);

        public float SecondaryItemFontSize => FontService.Instance.GetFontSize(0.8f);

        private BaseUserLibrariesViewModel ViewModel => BindingContext as BaseUserLibrariesViewModel;

        public UserLibrariesPage(UserLibraryType libraryType)
        {
            InitializeComponent();
            // Any library type not listed here leaves BindingContext unchanged.
            switch (libraryType)
            {
                case UserLibraryType.Chords:
                    BindingContext = App.Locator.ChordsUserLibrariesViewModel;
                    break;
                case UserLibraryType.Scales:
                    BindingContext = App.Locator.ScaleUserLibrariesViewModel;
                    break;
                case UserLibraryType.GuitarTunings:
                    BindingContext = App.Locator.GuitarTuningsViewModel;
                    break;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so returning from a child page shows the current items.
            ViewModel.FillItems(true);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Saved on every disappearance, including navigation to a child page.
            ViewModel.SaveLibrary();
        }
    }

    /// <summary>
    /// Carries settings for a guitar chords page: whether it is in edit mode, which library is
    /// being edited, the chord whose fingerings are shown, and the callback to run when a chord is
    /// tapped.
    /// </summary>
    public class GuitarChordsPageNavigationArgs
    {

        public bool IsEditMode { get; set; }

        public UserLibrariesListItemDto LibraryToEdit { get; set; }

        public ChordDto ChordForFingerings { get; set; }

        public System.Action<GuitarChordDto> ChordTappedAction { get; set; }
    }

    public class GuitarChordCustomPayload
    {

        public GuitarChordDto GuitarChordDto { get; set; }

        public Zendelix.Sequencer.EventChord EventChord { get; set; }

        public System.Action<GuitarChordDto> ChordTappedAction { get; set; }

        /// <summary>
        /// Integer values for the tuning. Their meaning is left to the code that consumes this
        /// payload.
        /// </summary>
        public int[] Tuning { get; set; }
    }

}
