/*
 * A page that lists chord fingerings, or a library's entries, in a grid. It publishes itself
 * through the static Instance so cells can reach its view model. The navigation args choose the
 * title and seed the view model. Items are refilled on every appearance, and the library is saved
 * on every disappearance.
 */
using System;
using ChordGame.Models;
using ChordGame.ViewModels;
using ChordGame.Pages;
using Zendelix.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GridItemsLayout = Xamarin.Forms.GridItemsLayout;
using ItemsLayoutOrientation = Xamarin.Forms.ItemsLayoutOrientation;
  
 
namespace ChordGame.Pages
{
	public partial class GuitarChordsPage : BasePage
	{
		public static GuitarChordsPage Instance { get; private set; }

		private GuitarChordsPageViewModel ViewModel => BindingContext as GuitarChordsPageViewModel;

		public GuitarChordsPage (GuitarChordsPageNavigationArgs args)
		{
			InitializeComponent ();
			BindingContext = App.Locator.GuitarChordsPageViewModel;

			// Each new page replaces Instance; cells bind their delete command through whichever
			// page set it last.
			Instance = this;
			AddButton.Text = Localization.GetString("add");

			// In edit mode the title is the library's name. Otherwise it is the chord's short
			// name, built from its descriptor id and root semitone.
			Title = args.IsEditMode ? args.LibraryToEdit.Name : ChordService.GetShortName(this.Resolve<ChordService>().FindById(args.ChordForFingerings.DescriptorId), args.ChordForFingerings.RootSemitone);
			ViewModel.CurrentLibrary = args.LibraryToEdit;
			ViewModel.CurrentChord = args.ChordForFingerings;
			ViewModel.IsEditLibraryMode = args.IsEditMode;
			ViewModel.TappedAction = args.ChordTappedAction;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			
			ViewModel.FillItems();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			
			ViewModel.SaveLibrary();
		}

		protected override void AdaptLayout() {
            base.AdaptLayout();
            
            // Five columns in landscape and three in portrait. The remaining-items threshold is
            // set equal to the span.
            ChordsCollectionView.ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                Span = IsLandscape ? 5 : 3
            };
            ChordsCollectionView.RemainingItemsThreshold = IsLandscape ? 5 : 3;
        }
	}
}
