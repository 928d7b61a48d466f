/*
 * Lets the user pick a set of semitones for an ICustomNotes model and saves the model after every
 * change. SelectNotesPageArgs carries the model, where the OK button leads (back, or to a page
 * key) and a minimum selection size. A NoteSelector fills the first content area, with Select all
 * and Reset buttons in the footer that replace the whole selection. When the page disappears, the
 * selection is topped up from the start of Semitone.Values until the minimum is met, then saved
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using Xamarin.Forms;
using ChordGame.Models;

namespace ChordGame.Pages
{
	public class SelectNotesPageArgs
	{
		public string ResultPageId { get; set; }
		public ICustomNotes Model { get; set; }
		public bool ShouldGoBack { get; set; }
		/// <summary>
		/// Defaults to 1, so leaving the page with nothing selected still saves one note.
		/// </summary>
		public int MinNumberOfItems { get; set; } = 1;
	}

	public class SelectNotesPage : BasePage
	{
		private readonly ICustomNotes _model;
		private readonly SelectNotesPageArgs _args;
		NoteSelector _noteSelector;
		GameButton _selectAllButton;
		GameButton _resetButton;

		public SelectNotesPage(SelectNotesPageArgs args)
		{
		    Title = AppResources.SelectNotesLabel;

		    var resultPageId = args.ResultPageId;
            _model = args.Model;
		    _args = args;
            // ShouldGoBack takes priority over ResultPageId, and when neither applies, OK does
            // nothing.
            ToolbarItems.Add(new ToolbarItem(AppResources.OkLabel, null, () =>{

		        var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                if (_args.ShouldGoBack)
                {
		            navigationService.GoBack();
		        }
                else if (resultPageId != null)
                {
		            navigationService.NavigateTo(resultPageId);
		        }
            }, 
            ToolbarItemOrder.Primary, 0));

			SetupUserInterface();
		}

		protected override void SetupUserInterface()
		{
			base.SetupUserInterface();

			// Seeded with the model's saved notes, and its change event writes straight back to
			// the model.
			_noteSelector = new NoteSelector(true, null);
            _noteSelector.InitWithSemitones(_model.Notes);
            _noteSelector.SemitoneSelectionChanged += SemitoneSelectionChanged;

			// Centred in the content area: half the width in landscape, half the height in
			// portrait.
			FirstContentLayout.Children.Add(
				_noteSelector,
				Constraint.RelativeToParent(p => (p.Width - _noteSelector.Width) /2),
				Constraint.RelativeToParent(p => (p.Height - _noteSelector.Height) / 2),
                Constraint.RelativeToParent(p => p.Width * (IsLandscape ? 0.5f : 1.0f)),
                Constraint.RelativeToParent(p => p.Height * (IsLandscape ? 1.0f : 0.5f))
                );

            _selectAllButton = new GameButton();
            _selectAllButton.Tap += (sender, args) =>
            {
                _noteSelector.SetSemitones(Semitone.Values); 
            };

            _selectAllButton.Button.Text = AppResources.SelectAllLabel;
            _selectAllButton.Button.BackgroundColor = Colors.MinorButtonColor;
            // Each footer button is 35% of the width, with Reset spanning 10% to 45% and Select
            // all spanning 55% to 90%, and both are 9% of the background's height tall.
            FooterLayout.Children.Add(_selectAllButton, Constraint.RelativeToParent(p => p.Width * 0.55f), Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width * 0.35f), Constraint.RelativeToParent(p => BackgroundLayout.Height * 0.09f));
            
            _resetButton = new GameButton();
            _resetButton.Tap += (sender, args) =>
            {
                _noteSelector.SetSemitones(new Semitone[0]); 
            };

            _resetButton.Button.Text = AppResources.ResetLabel;
            _resetButton.Button.BackgroundColor = Colors.MinorButtonColor;
            FooterLayout.Children.Add(_resetButton, Constraint.RelativeToParent(p => p.Width * 0.1f), Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width * 0.35f), Constraint.RelativeToParent(p => BackgroundLayout.Height * 0.09f));

			AdaptLayout();
		}

        protected override void AdaptLayout()
        {
			base.AdaptLayout();

            // Hides the second area and stretches the first over two columns and two rows, so the
            // selector has the whole content grid.
            SecondContentLayout.IsVisible = false;
            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, 2);

            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, 2);
        }

	    void SemitoneSelectionChanged(IEnumerable<Semitone> selectedSemitones)
	    {
		    // Stores a fresh list, so additions made in OnDisappearing go to the model's own list.
		    _model.Notes = selectedSemitones.ToList();
		    _model.SaveCustomNotes();
	    }

	    protected override void OnDisappearing()
	    {
		    // Walks Semitone.Values from index 0, adding only notes not yet chosen, until the
		    // count reaches MinNumberOfItems. With a minimum of 1 and an empty selection, the
		    // first value is added and the loop stops.
		    for (int i = 0; _model.Notes.Count < _args.MinNumberOfItems; i++)
		    {
			    var item = Semitone.Values[i];
			    if (!_model.Notes.Contains(item))
			    {
				    _model.Notes.Add(item);
			    }
		    }
		    _model.SaveCustomNotes();

		    base.OnDisappearing();
	    }
    }
}
