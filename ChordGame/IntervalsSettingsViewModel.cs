/*
 * Holds the intervals game settings that the game view model reads each time it draws an interval:
 * the clef, and ascending or descending order, which start as treble and ascending. It supplies
 * the picker labels and the commands the settings page wires up for starting practice and opening
 * the note and interval selection pages. Those pages get the locator's IntervalsGameViewModel as
 * their model, and the settings page summarizes that object's Notes and Intervals.
 */
using System.Collections.Generic;
using ChordGame.Pages;
using GalaSoft.MvvmLight.Views;
using Microsoft.Practices.ServiceLocation;
using Zendelix.Enums;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
	public class IntervalsSettingsViewModel : BaseViewModel
	{
		/// <summary>
		/// A new list is built on every read, with Treble before Bass, and the clef picker shows
		/// them in that order.
		/// </summary>
		public List<string> Clefs
		{
			get
			{
				List<string> _clefs = new List<string>();
				_clefs.Add(AppResources.TrebleLabel);
				_clefs.Add(AppResources.BassLabel);

				return _clefs;
			}
		}

		public List<string> Orders
		{
			get
			{
                var results = new List<string>();
                results.Add(AppResources.AscendingLabel);
				results.Add(AppResources.DescendingLabel);

				return results;
			}
		}

		/// <summary>
		/// These raise no change notice. The page's two-way picker bindings write them, and
		/// IntervalsGameViewModel reads them on each new interval.
		/// </summary>
		public ClefType CurrentClef { get; set; }
		public IntervalType CurrentIntervalType { get; set; }

		#region Button commands

		Command _practiceButtonTouchCommand;
		public Command PracticeButtonTouchCommand
		{
			get { return _practiceButtonTouchCommand ?? (_practiceButtonTouchCommand = new Command(ExecutePracticeButtonTouchCommand)); }
		}

        Command _chooseNotesCommand;
        public Command ChooseNotesCommand
        {
            get { return _chooseNotesCommand ?? (_chooseNotesCommand = new Command(ExecuteChooseNotesCommand)); }
        }

        Command _chooseIntervalsCommand;
        public Command ChooseIntervalsCommand
        {
            get { return _chooseIntervalsCommand ?? (_chooseIntervalsCommand = new Command(ExecuteChooseIntervalsCommand)); }
        }
        #endregion

        public PracticeType PracticeType { get; set; }

        public IntervalsSettingsViewModel(INavigationService navigationService):base (navigationService)
		{
			CurrentClef = ClefType.Treble;
			CurrentIntervalType = IntervalType.Ascending;
		}

		private void ExecutePracticeButtonTouchCommand() 
		{
            // Navigation happens only when CheckRedirectIfLite returns true. The stored
            // PracticeType goes to the game page as its parameter.
            if (CheckRedirectIfLite())
            {
    			NavigationService.NavigateTo(nameof(IntervalsGamePage), PracticeType);
            }
		}

        private void ExecuteChooseNotesCommand()
        {
            // The selection page is given the game view model, whose Notes it works on.
            NavigationService.NavigateTo(nameof(SelectNotesPage), new SelectNotesPageArgs
            {
                Model = ServiceLocator.Current.GetInstance<IntervalsGameViewModel>(),
                ShouldGoBack = true,
            });
        }

        private void ExecuteChooseIntervalsCommand()
        {
            NavigationService.NavigateTo(nameof(SelectIntervalsPage), new SelectIntervalsPageArgs
            {
                       Model = ServiceLocator.Current.GetInstance<IntervalsGameViewModel>(),
                       ShouldGoBack = true,
            });
        }
    }
}
