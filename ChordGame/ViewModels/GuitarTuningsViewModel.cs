/*
 * Backs the guitar tunings management list. It works on a cached GuitarTuningLibraryDto, reloaded
 * from App only when FillItemsInternal is asked to load from memory. Selecting, adding and
 * deleting change only that cache until SaveLibrary writes it back and calls App.UpdateTuning.
 * Each row shows the string count and the note names, and system tunings are marked as not
 * deletable. Editing a tuning opens the edit page with its id.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using ServiceStack;
using Zendelix.Services;
using System.Linq;

namespace ChordGame.ViewModels
{
    public class GuitarTuningsViewModel : BaseUserLibrariesViewModel
    {
        /// <summary>
        /// Stays null until a fill loads it from memory; every other member assumes it is loaded.
        /// </summary>
        private GuitarTuningLibraryDto _guitarTuningLibrary;

        public override string PageTitle => Localization.GetString("guitar_tunings_title_label");

        public override string AddLibraryPlaceholder => Localization.GetString("tuning_name_label");

        public GuitarTuningsViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        protected override void FillItemsInternal(bool loadFromMemory)
        {
            if (loadFromMemory)
            {
                _guitarTuningLibrary = App.GuitarTuningLibrary;
            }

            // With no valid selection the first tuning becomes selected; First throws if the list
            // is empty.
            if (_guitarTuningLibrary.SelectedLibrary == null)
            {
                _guitarTuningLibrary.SelectedId = _guitarTuningLibrary.Libraries.First().Id;
            }

            foreach (var guitarTuning in _guitarTuningLibrary.Libraries)
            {
                // Example: a six-string tuning gets a description of "6 • " followed by its note
                // names with octaves.
                var additionalInfo = $"{guitarTuning.NumberOfStrings} • {NoteService.ToNotesAndOctavesString(guitarTuning.TuningNotes)}";
                Items.Add(new UserLibrariesListItemDto
                {
                    IsAddCell = false,
                    IsEditingMode = IsEditing,
                    ItemId = guitarTuning.Id,
                    Name = guitarTuning.Name,
                    IsSelected = guitarTuning.Id == _guitarTuningLibrary.SelectedId,
                    IsDeleteAvailable = !guitarTuning.IsSystemLibrary,
                    Description = additionalInfo
                });
            }
        }

        protected override bool SelectLibraryInternal(UserLibrariesListItemDto library)
        {
            // A null row or an unknown id returns false and leaves the selection unchanged.
            var selectedTuning = _guitarTuningLibrary.Libraries.FirstOrDefault(item => item.Id == library?.ItemId);

            if (selectedTuning == null)
            {
                return false;
            }

            _guitarTuningLibrary.SelectedId = library.ItemId;
            // Updates the flags of the existing rows in place, so exactly the matching row is
            // selected.
            foreach (var item in Items)
            {
                item.IsSelected = item.ItemId == _guitarTuningLibrary.SelectedId;
            }

            return true;
        }

        protected override void AddLibraryInternal(string libraryName)
        {
            // Empty names and exact, case-sensitive duplicates are ignored without any message; a
            // new tuning starts as the standard guitar tuning.
            if (!string.IsNullOrEmpty(libraryName) && !_guitarTuningLibrary.Libraries.Any(item => item.Name.Equals(libraryName)))
            {
                var newTuning = new GuitarTuningDto
                {
                    Name = libraryName,
                    TuningNotes = GuitarTuningLibraryDto.StandardGuitarTuning,
                    NumberOfStrings = GuitarTuningLibraryDto.StandardGuitarTuning.Count
                };
                _guitarTuningLibrary.AddLibrary(newTuning);
            }
        }

        protected override void DeleteLibraryInternal(int id)
        {
            if (!_guitarTuningLibrary.Libraries.IsNullOrEmpty())
            {
                // Removes every tuning with that id; an unknown id changes nothing.
                _guitarTuningLibrary.Libraries.RemoveAll(item => item.Id == id);
            }
        }

        public override void SaveLibrary()
        {
            App.GuitarTuningLibrary = _guitarTuningLibrary;

            // Called after the cache is assigned back, so App.UpdateTuning runs with the saved
            // list.
            App.UpdateTuning();
        }

        protected override void NavigateToLibraryEditing(UserLibrariesListItemDto library)
        {
            // Passes only the tuning id, the same value GuitarTuningEditPageViewModel.LoadTuning
            // takes.
            NavigationService.NavigateTo("GuitarTuningEditPage", library.ItemId);
        }
    }
}
