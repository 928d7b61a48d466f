/*
 * Edits one guitar tuning. LoadTuning must run first: it picks the tuning by id and then sets the
 * string count and the name. The string-count, tuning-text and name setters all write straight
 * into that tuning object. Changing the string count resizes the notes and rebuilds the tuning
 * text, whose setter parses it back. GuitarControlNeedsUpdate is raised so the view redraws.
 * DoneCommand checks the name, the notes and name uniqueness, replaces the stored tuning by id,
 * and navigates back.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using System;
using System.Linq;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class GuitarTuningEditPageViewModel : BaseViewModel
    {
        private GuitarTuningDto _currentTuning;
        private int _stringsSelectedItem;
        private string _tuningName;
        private string _guitarTuningString;
        private Command _doneCommand;

        public event EventHandler GuitarControlNeedsUpdate;

        /// <summary>
        /// The string counts offered in the picker, three to eight.
        /// </summary>
        public int[] StringsPickerItems => new int[] { 3, 4, 5, 6, 7, 8 };

        public Command DoneCommand => _doneCommand ?? (_doneCommand = new Command(ExecuteDoneCommand));

        /// <summary>
        /// Returns a new array on each read, so callers cannot change the tuning through it.
        /// </summary>
        public int[] TuningNotes => _currentTuning.TuningNotes.ToArray();

        public string GuitarTuningString
        {
            get => _guitarTuningString;
            set
            {
                _guitarTuningString = value;
                // Parses the text into exactly as many notes as the tuning has now; this throws
                // before LoadTuning, because _currentTuning is still null.
                var parsed = GuitarChordsService.ParseTuningFromString(_guitarTuningString, _currentTuning.TuningNotes.Count);
                // Notes change and the view is notified only when the parsed sequence differs, so
                // setting the same text again raises no update.
                if (!parsed.SequenceEqual(_currentTuning.TuningNotes))
                {
                    _currentTuning.TuningNotes = parsed;
                    GuitarControlNeedsUpdate?.Invoke(this, EventArgs.Empty);
                }
                OnPropertyChanged(nameof(GuitarTuningString));
            }
        }

        public int StringsSelectedItem
        {
            get => _stringsSelectedItem;
            set
            {
                _stringsSelectedItem = value;
                if (_currentTuning != null)
                {
                    // Resizes the notes to the new count, then rebuilds the text through
                    // GuitarTuningString, whose setter reparses it and may notify a second time.
                    _currentTuning.TuningNotes = GuitarChordsService.CutFormulaToSize(_currentTuning.TuningNotes, value);
                    _currentTuning.NumberOfStrings = value;
                    GuitarTuningString = NoteService.ToNotesAndOctavesString(_currentTuning.TuningNotes);
                }
                // Raised even when no tuning is loaded yet.
                GuitarControlNeedsUpdate?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged(nameof(StringsSelectedItem));
            }
        }

        public string TuningName
        {
            get => _tuningName; set
            {
                _tuningName = value;
                if (_currentTuning != null)
                {
                    _currentTuning.Name = value;
                }
                OnPropertyChanged(nameof(TuningName));
            }
        }

        public GuitarTuningEditPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public void LoadTuning(int tuningId)
        {
            // FirstOrDefault is dereferenced on the next line, so tuningId must exist; the string
            // count is set before the name.
            _currentTuning = App.GuitarTuningLibrary.Libraries.FirstOrDefault(item => item.Id == tuningId);
            StringsSelectedItem = _currentTuning.NumberOfStrings;
            TuningName = _currentTuning.Name;
        }

        private void ExecuteDoneCommand()
        {
            if (string.IsNullOrEmpty(_currentTuning.Name))
            {
                Workspace.ShowToast("name_is_too_short_label");
                return;
            }

            // A -1 entry counts as a string without a note, and such a tuning is refused.
            if (_currentTuning.TuningNotes.Contains(-1))
            {
                Workspace.ShowToast("not_enough_notes_label");
                return;
            }

            var guitarTuningLibrary = App.GuitarTuningLibrary;
            // The name check is case-sensitive and skips the tuning itself, so saving an unchanged
            // name passes.
            if (guitarTuningLibrary.Libraries.Any(tuning => tuning.Name.Equals(_currentTuning.Name) && tuning.Id != _currentTuning.Id))
            {
                Workspace.ShowToast("tuning_already_exists");
                return;
            }

            // Replaces the entry with the same Id while keeping list order, then reassigns the
            // container so the App setter receives it.
            guitarTuningLibrary.Libraries = guitarTuningLibrary.Libraries.Select(tuning => tuning.Id == _currentTuning.Id ? _currentTuning : tuning).ToList();
            App.GuitarTuningLibrary = guitarTuningLibrary;

            NavigationService.GoBack();
        }
    }
}
