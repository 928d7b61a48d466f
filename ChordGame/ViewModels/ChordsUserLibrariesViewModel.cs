/*
 * Builds the list rows for the user's chord libraries and handles selecting, adding, deleting,
 * saving and opening a library for editing. All methods work on the one `_chordsUserLibraries`
 * object, which `FillItemsInternal` takes from `App.ChordsUserLibraries` when asked to load from
 * memory. `SaveLibrary` assigns it back. A library can be chosen only when it matches the current
 * instrument (and, for guitar, the selected tuning) and holds at least two chords. When nothing is
 * selected, the first library meeting those rules is chosen.
 */
using ChordGame.Helpers;
using ChordGame.Models;
using ChordGame.Pages;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Brireria.Music.Model;
using Microsoft.Practices.ServiceLocation;
using ServiceStack;
using Zendelix.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChordGame.ViewModels
{
    public class ChordsUserLibrariesViewModel : BaseUserLibrariesViewModel
    {
        /// <summary>
        /// Working copy of the library set. It is set only when `FillItemsInternal` loads from
        /// memory, so the first fill must load before any other method uses it.
        /// </summary>
        ChordsUserLibrariesDto _chordsUserLibraries;
        private readonly ChordService _chordService;

        public ChordsUserLibrariesViewModel(INavigationService navigationService) : base(navigationService)
        {
            _chordService = Container.Instance.Resolve<ChordService>();
        }

        protected override void FillItemsInternal(bool loadFromMemory)
        {
			// With `loadFromMemory` false, the object already held is reused, so edits not yet
			// saved stay in the list.
			if (loadFromMemory)
			{
				_chordsUserLibraries = App.ChordsUserLibraries;
			}

            var selectedLibrary = _chordsUserLibraries.SelectedLibrary;
            if (selectedLibrary == null)
            {
                // Picks the first library that matches the current instrument, is piano or has the
                // selected guitar tuning, and holds two or more chords. If none qualifies,
                // `SelectedId` becomes -1 and no row is marked selected.
                selectedLibrary = _chordsUserLibraries.Libraries.FirstOrDefault(item => item.LibraryInstrument == App.CurrentInstrument && (item.LibraryInstrument == Instrument.Piano || item.TuningId == App.GuitarTuningLibrary.SelectedId) && item.ChordsCount >= 2);
                _chordsUserLibraries.SelectedId = selectedLibrary != null ? selectedLibrary.Id : -1;
            }
            foreach (var library in _chordsUserLibraries.Libraries)
            {
                // Piano libraries list their chords directly. Guitar libraries map each guitar
                // chord to its `ChordDto` and keep one per descriptor and root pair, so repeated
                // pairs are named once.
                var chords = library.LibraryInstrument == Instrument.Piano 
                    ? (IEnumerable<ChordDto>) library.Chords 
                    : library.GuitarChords.Select(item => item.ChordDto).DistinctBy(item => new Tuple<int, Semitone>(item.DescriptorId, item.RootSemitone));
                // The description is the short names of the first four chords joined by commas.
                // For example, a library of six chords shows four names followed by " ...".
                string chordsString = string.Join(", ", chords.Take(4).Select(chord => ChordService.GetShortName(_chordService.FindById(chord.DescriptorId), chord.RootSemitone))) +
                    (library.Chords.Count > 4 ? " ..." : "");
                // `AdditionalInfo` shows the chord count for piano, such as "(6)", and the tuning
                // name for guitar. `First` throws if a guitar library's `TuningId` has no matching
                // tuning.
                Items.Add(new UserLibrariesListItemDto { IsAddCell = false, IsEditingMode = IsEditing, ItemId = library.Id, Name = library.Name, Description = chordsString, IsSelected = library.Id == _chordsUserLibraries.SelectedId, LibraryType = library.LibraryInstrument == Instrument.Piano ? UserLibraryType.Chords : UserLibraryType.GuitarChords, IsDeleteAvailable = !library.IsSystemLibrary, AdditionalInfo = library.LibraryInstrument == Instrument.Piano ? String.Format("({0})", library.Chords.Count) : "(" + App.GuitarTuningLibrary.Libraries.First(tuning => tuning.Id == library.TuningId).Name + ")", IsAllowed = IsLibraryAllowed(library)});
            }
        }

        /// <summary>
        /// A library is allowed only on its own instrument. Piano always passes, and guitar passes
        /// only when its tuning is the selected one. Any other instrument value throws
        /// `ArgumentOutOfRangeException`.
        /// </summary>
        private bool IsLibraryAllowed(ChordsUserLibraryDto library)
        {
            if (library.LibraryInstrument != App.CurrentInstrument)
                return false;
            switch (library.LibraryInstrument)
            {
                case Instrument.Piano:
                    return true;
                case Instrument.Guitar:
                    return library.TuningId == App.GuitarTuningLibrary.SelectedId;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns true only for an allowed row whose library exists and has at least two chords.
        /// It then sets `SelectedId` and clears `IsSelected` on every other row, so exactly that
        /// row stays marked. A library that is too small shows a toast and returns false.
        /// </summary>
        protected override bool SelectLibraryInternal(UserLibrariesListItemDto library)
        {
            if (!library.IsAllowed)
                return false;
            var selectedLibrary = _chordsUserLibraries.Libraries.FirstOrDefault(item => item.Id == library?.ItemId);
            if (selectedLibrary != null)
            {
                if (selectedLibrary.ChordsCount >= 2)
                {
                    _chordsUserLibraries.SelectedId = library.ItemId;
                    foreach (var item in Items)
                    {
                        item.IsSelected = item.ItemId == _chordsUserLibraries.SelectedId;
                    }
                    return true;
                }
                else
                {
                    Workspace.ShowToast("library_is_too_small", 1000, true);
                }
            }
            return false;
        }

        protected override void AddLibraryInternal(string libraryName)
        {
            // Empty or null names are ignored, as are names already used. The comparison is
            // `Equals`, so it is case-sensitive.
            if (!String.IsNullOrEmpty(libraryName) && !_chordsUserLibraries.Libraries.Any(item => item.Name.Equals(libraryName)))
            {
                var library = new ChordsUserLibraryDto { Name = libraryName, LibraryInstrument = App.CurrentInstrument };
				// Guitar libraries take the currently selected tuning, so the new library passes
				// `IsLibraryAllowed` right away.
				if (App.CurrentInstrument == Instrument.Guitar)
				{
					library.TuningId = App.GuitarTuningLibrary.SelectedId;
				}
                _chordsUserLibraries.AddLibrary(library);
            }
        }

        protected override void DeleteLibraryInternal(int id)
        {
            // Removes every library with the given id. The change reaches the app only when
            // `SaveLibrary` runs.
            if (!_chordsUserLibraries.Libraries.IsNullOrEmpty())
            {
                _chordsUserLibraries.Libraries.RemoveAll(item => item.Id == id);
            }
        }

        public override void SaveLibrary()
        {
            App.ChordsUserLibraries = _chordsUserLibraries;
        }

        /// <summary>
        /// Piano chord libraries use the base editing page. Guitar libraries open
        /// `GuitarChordsPage` in edit mode with the row passed along.
        /// </summary>
        protected override void NavigateToLibraryEditing(UserLibrariesListItemDto library)
        {
            if (library.LibraryType == UserLibraryType.Chords)
            {
                base.NavigateToLibraryEditing(library);
            }
            else
            {
                NavigationService.NavigateTo("GuitarChordsPage", new GuitarChordsPageNavigationArgs { IsEditMode = true, LibraryToEdit = library });
            }
        }
    }
}
