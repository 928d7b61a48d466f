/*
 * Backs the scale libraries management list. It works on a cached ScaleUserLibrariesDto that is
 * reloaded from App only when loadFromMemory is true. Rows show each library's scale count and a
 * short preview of its first scales. A library can be selected only if it holds at least two
 * scales. Adding and deleting change the cache, and SaveLibrary writes it back to
 * App.ScaleUserLibraries.
 */
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using ServiceStack;
using Zendelix.Services;
using System.Linq;

namespace ChordGame.ViewModels
{
    public class ScaleUserLibrariesViewModel : BaseUserLibrariesViewModel
    {
        private ScaleUserLibrariesDto _scaleUserLibraries;
        /// <summary>
        /// Resolved once and used to turn scale ids into names for the row previews.
        /// </summary>
        private readonly ScaleService _scaleService;

        public ScaleUserLibrariesViewModel(INavigationService navigationService) : base(navigationService)
        {
            _scaleService = Resolve<ScaleService>();
        }

        protected override void FillItemsInternal(bool loadFromMemory)
        {
            // Without loadFromMemory the existing cache is reused, and it must already be set.
            if (loadFromMemory)
            {
                _scaleUserLibraries = App.ScaleUserLibraries;
            }

            var selectedLibrary = _scaleUserLibraries.SelectedLibrary;
            if (selectedLibrary == null)
            {
                // With no valid selection the first library becomes selected; First throws if
                // there are none.
                selectedLibrary = _scaleUserLibraries.Libraries.First();
                _scaleUserLibraries.SelectedId = selectedLibrary.Id;
            }

            foreach (var scaleLibrary in _scaleUserLibraries.Libraries)
            {
                // Previews at most two scales as note name plus scale name; more than two scales
                // adds " ...", and an empty library gives an empty description.
                string additionalInfo = string.Join(", ", scaleLibrary.Scales.Take(2).Select(scale => scale.Note.Name + " " + _scaleService.FindById(scale.ScaleId).Name)) + (scaleLibrary.Scales.Count > 2 ? " ..." : "");
                Items.Add(new UserLibrariesListItemDto
                {
                    IsAddCell = false,
                    IsEditingMode = IsEditing,
                    ItemId = scaleLibrary.Id,
                    Name = scaleLibrary.Name,
                    IsSelected = scaleLibrary.Id == _scaleUserLibraries.SelectedId,
                    LibraryType = UserLibraryType.Scales,
                    IsDeleteAvailable = !scaleLibrary.IsSystemLibrary,
                    AdditionalInfo = $"({scaleLibrary.Scales.Count})",
                    Description = additionalInfo,
                });
            }
        }

        protected override bool SelectLibraryInternal(UserLibrariesListItemDto library)
        {
            var selectedUserLibrary = _scaleUserLibraries.Libraries.FirstOrDefault(item => item.Id == library?.ItemId);

            if (selectedUserLibrary != null)
            {
                // Libraries with fewer than two scales are rejected with a toast, and the method
                // returns false.
                if (selectedUserLibrary.Scales.Count >= 2)
                {
                    _scaleUserLibraries.SelectedId = library.ItemId;

                    // Updates the flags of the existing rows in place, so only the chosen library
                    // shows as selected.
                    foreach (var item in Items)
                    {
                        item.IsSelected = item.ItemId == _scaleUserLibraries.SelectedId;
                    }

                    return true;
                }
                else
                {
                    Workspace.ShowToast("library_is_too_small");
                }
            }

            return false;
        }

        protected override void AddLibraryInternal(string libraryName)
        {
            // Empty names and exact, case-sensitive duplicates are ignored without any message.
            if (!string.IsNullOrEmpty(libraryName) && !_scaleUserLibraries.Libraries.Any(item => item.Name.Equals(libraryName)))
            {
                var newLibrary = new ScaleUserLibraryDto
                {
                    Name = libraryName
                };
                _scaleUserLibraries.AddLibrary(newLibrary);
            }
        }

        protected override void DeleteLibraryInternal(int id)
        {
            if (!_scaleUserLibraries.Libraries.IsNullOrEmpty())
            {
                // Removes every library with that id; an unknown id changes nothing.
                _scaleUserLibraries.Libraries.RemoveAll(item => item.Id == id);
            }
        }

        public override void SaveLibrary()
        {
            // Until this runs, every change lives only in the cached object.
            App.ScaleUserLibraries = _scaleUserLibraries;
        }
    }
}
