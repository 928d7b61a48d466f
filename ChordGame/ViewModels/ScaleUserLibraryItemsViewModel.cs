/*
 * Lists and edits the scales of one user scale library. The first fill finds the library in
 * App.ScaleUserLibraries by CurrentLibrary.ItemId and caches it. All later fills, adds and deletes
 * work on that cached object. Each list row's ItemId is the scale's position, and deletes use that
 * position. New scales come back through a callback passed to the scale select page. SaveLibrary
 * copies the edited scale list into App.ScaleUserLibraries and assigns the collection back.
 */
using System;
using GalaSoft.MvvmLight.Views;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;
using Zendelix.Helper;
using Zendelix.Services;

namespace ChordGame.ViewModels
{
    public class ScaleUserLibraryItemsViewModel : BaseUserLibraryItemsViewModel
    {
        private ScaleUserLibraryDto _currentSpecificLibrary;
        private readonly ScaleService _scaleService;

        public ScaleUserLibraryItemsViewModel(INavigationService navigationService) : base(navigationService)
        {
            this._scaleService = Resolve<ScaleService>();
        }

        public override UserLibrariesListItemDto CurrentLibrary { get; set; }

        protected override void FillItemsInternal()
        {
            if (_currentSpecificLibrary == null)
            {
                // The library is looked up only once. Edits then accumulate on this cached object
                // until SaveLibrary, and if nothing matches, the cache stays null.
                _currentSpecificLibrary = App.ScaleUserLibraries.Libraries.FirstOrDefault(item => item.Id == CurrentLibrary.ItemId);
            }
            for (int index = 0; index < _currentSpecificLibrary.Scales.Count; index++)
            {
                ScaleDto scaleDto = this._currentSpecificLibrary.Scales[index];
                // The service gives the scale's name and note formula for the stored root note.
                var scale = this._scaleService.FormatScaleById(scaleDto.ScaleId, scaleDto.Note);

                Items.Add(new UserLibrariesListItemDto
                {
                    Name = $"{scaleDto.Note.Name} {scale.Name}",
                    ItemId = index,
                    IsDeleteAvailable = !this._currentSpecificLibrary.IsSystemLibrary || this._currentSpecificLibrary.Scales.Count >= 3,
                    Description = string.Join(", ", scale.Formula.Select(note=>note.Name))
                });
            }
        }

        protected override void NavigateToAddPage()
        {
            // The select page receives this callback as its navigation parameter.
            Action<ScaleDtoEx> action = TryAddItemToLibrary;
            NavigationService.NavigateTo("UserLibraryScaleSelectPage", action);
        }

        private void TryAddItemToLibrary(ScaleDtoEx scale)
        {
            // Contains uses the list's equality for ScaleDtoEx. A match only shows the
            // already-in-collection toast.
            if (this._currentSpecificLibrary.Scales.Contains(scale))
            {
                Workspace.ShowToast(string.Format(Localization.GetString("item_already_in_collection"), scale.Name));
                return;
            }
            // This changes only the cached copy; nothing is written back until SaveLibrary.
            this._currentSpecificLibrary.Scales.Add(scale);
            Analytics.TrackEvent(this, "added_scale", new Dictionary<string, object>
            {
                {
                    "name",
                    scale.Name
                },
                {
                    "id",
                    scale.ScaleId
                }
            });
            Workspace.ShowToast(string.Format(Localization.GetString("item_was_added_to_collection"), scale.Name));
        }

        protected override void DeleteLibraryItemInternal(int id)
        {
            // A position at or beyond the count is ignored. After a removal, every later scale's
            // position drops by one.
            if (this._currentSpecificLibrary.Scales.Count > id)
            {
                this._currentSpecificLibrary.Scales.RemoveAt(id);
            }
        }

        public override void SaveLibrary()
        {
            var userLibraries = App.ScaleUserLibraries;
            var library = userLibraries.Libraries.FirstOrDefault(item => item.Id == this._currentSpecificLibrary.Id);
            if (library == null)
            {
                return;
            }
            library.Scales = this._currentSpecificLibrary.Scales;
            // Assigning the collection back runs the App.ScaleUserLibraries setter with the
            // updated library.
            App.ScaleUserLibraries = userLibraries;
        }
    }
}
