/*
 * Edits the chords of one library, shown as expandable groups, one group per chord descriptor. The
 * first fill looks up the library in `App.ChordsUserLibraries` by `CurrentLibrary.ItemId` and
 * builds `_chordGroups`. Later fills reuse it, so expansion state survives refreshes. Every add
 * and delete updates both `_chordGroups` and `_currentSpecificLibrary.Chords`, keeping the two in
 * step. `SaveLibrary` copies the edited chord list into the stored library and assigns the set
 * back to the app. `CurrentLibrary` must be set before the first fill.
 */
using ChordGame.Pages;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Brireria.Music.Model;
using Microsoft.Practices.ServiceLocation;
using ServiceStack;
using Zendelix.Helper;
using Zendelix.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;

namespace ChordGame.ViewModels
{
    public class ChordsUserLibraryItemsViewModel : BaseUserLibraryItemsViewModel
    {
        private UserLibrariesListItemDto _currentLibrary;
        private ChordsUserLibraryDto _currentSpecificLibrary;
        /// <summary>
        /// Maps each group to the chords in the library that share its descriptor. `ChordGroupDto`
        /// has no equality override, so keys are matched by reference and lookups search by
        /// `GroupId`.
        /// </summary>
        Dictionary<ChordGroupDto, List<ChordDto>> _chordGroups;
        private readonly ChordService _chordService;

        public override UserLibrariesListItemDto CurrentLibrary
        {
            get => _currentLibrary;
            set => _currentLibrary = value;
        }

        public override bool HasGroups => true;

        /// <summary>
        /// Holds a group's title, its descriptor id and whether its chords are shown. Because the
        /// dictionary is kept between fills, `IsExpanded` persists.
        /// </summary>
        class ChordGroupDto
        {
            public int GroupId { get; set; }
            public string GroupName { get; set; }
            public bool IsExpanded { get; set; }
        }

        public ChordsUserLibraryItemsViewModel(INavigationService navigationService) : base(navigationService)
        {
            _chordService = Container.Instance.Resolve<ChordService>();
        }

        protected override void FillItemsInternal()
        {
            // Built only once per view model. Later calls only rebuild `Items` from the cached
            // groups.
            if (_currentSpecificLibrary == null)
            {
                _currentSpecificLibrary = App.ChordsUserLibraries.Libraries.FirstOrDefault(item => item.Id == _currentLibrary.ItemId);
                _chordGroups = new Dictionary<ChordGroupDto, List<ChordDto>>();
                foreach (var group in _currentSpecificLibrary.Chords.GroupBy(chord => chord.DescriptorId))
                {
                    var chordDescriptor = _chordService.FindById(group.Key);
                    // The group title is the descriptor's `AllNames` with every "|" removed.
                    string chordName = chordDescriptor.AllNames.Replace("|", String.Empty);
                    _chordGroups.Add(new ChordGroupDto{ GroupName = chordName, IsExpanded = false, GroupId = group.Key}, group.ToList());
                }
            }
            foreach (var group in _chordGroups.Keys)
            {
                var chords = _chordGroups[group];
                // Group row `ItemId` is the descriptor id, which the group delete and expand
                // methods expect. User libraries are always deletable, but system libraries only
                // while they hold three or more chords. For example, a system library with two
                // chords shows no delete.
                Items.Add(new UserLibrariesListItemDto
                {
                    Name = group.GroupName,
                    ItemId = group.GroupId,
                    IsDeleteAvailable = !_currentSpecificLibrary.IsSystemLibrary || !(_currentSpecificLibrary.Chords.Count < 3),
                    IsGroup = true,
                    IsExpanded = group.IsExpanded
                });
                // Chord rows are emitted only under expanded groups that have chords.
                if (group.IsExpanded && !chords.IsNullOrEmpty())
                {
                    foreach (var chord in chords)
                    {
                        var chordDescriptor = _chordService.FindById(chord.DescriptorId);
                        // Chord row `ItemId` is the position of the first library chord with the
                        // same descriptor and root, which `DeleteLibraryItemInternal` uses as an
                        // index.
                        Items.Add(new UserLibrariesListItemDto
                        {
                            Name = ChordService.GetShortName(chordDescriptor, chord.RootSemitone),
                            ItemId = _currentSpecificLibrary.Chords.FindIndex(item => item.DescriptorId == chord.DescriptorId && item.RootSemitone.Equals(chord.RootSemitone)),
                            IsDeleteAvailable = !_currentSpecificLibrary.IsSystemLibrary || !(_currentSpecificLibrary.Chords.Count < 3),
                            Description = _chordService.ToNotesString(chordDescriptor, chord.RootSemitone),
                            IsGroup = false
                        });
                    }
                }
            }
        }

        protected override void NavigateToAddPage()
        {
            // Opens the chord picker with callbacks for single chords and for whole groups.
            NavigationService.NavigateTo("UserLibraryChordsSelectPage", new UserLibrariChordsNavParams { GroupSelectedAction = TryAddGroupToLibrary, ChordSelectedAction = TryAddItemToLibrary, InsertGroups = true });
        }

        private void TryAddItemToLibrary(ChordDtoEx chord)
        {
            // What counts as a duplicate follows the chord type's equality as used by
            // `List.Contains`.
            if (_currentSpecificLibrary.Chords.Contains(chord))
            {
                Workspace.ShowToast(string.Format(Localization.GetString("item_already_in_collection"), chord.Name));
                return;
            }
            var group = _chordGroups.Keys.FirstOrDefault(gr => gr.GroupId == chord.DescriptorId);
            if (@group != null)
            {
                // The chord goes into its group, or into a new collapsed group, and into the
                // library list, so both stay in step.
                _chordGroups[@group].Add(chord);
            }
            else
            {
                _chordGroups.Add(new ChordGroupDto { GroupName = _chordService.FindById(chord.DescriptorId).AllNames.Replace("|", String.Empty), IsExpanded = false, GroupId = chord.DescriptorId }, new List<ChordDto> { chord });
            }
            _currentSpecificLibrary.Chords.Add(chord);
            Analytics.TrackEvent(this, "added_chord", new Dictionary<string, object> { { "name", chord.Name }, { "id", chord.DescriptorId } });
            Workspace.ShowToast(string.Format(Localization.GetString("item_was_added_to_collection"), chord.Name));
        }

        /// <summary>
        /// Ensures a group exists for the descriptor, then adds one chord for each `Semitone` value
        /// not yet present as a root. For example, a group holding roots C and E gains every other
        /// root. If nothing was added, an "already in collection" toast is shown instead.
        /// </summary>
        private void TryAddGroupToLibrary(ChordDtoEx chord)
        {
            string chordName = _chordService.FindById(chord.DescriptorId).AllNames.Replace("|", String.Empty);
            var group = _chordGroups.Keys.FirstOrDefault(gr => gr.GroupId == chord.DescriptorId);
            if (@group == null)
            {
                @group = new ChordGroupDto { GroupName = chordName, IsExpanded = false, GroupId = chord.DescriptorId };
                _chordGroups.Add(@group, new List<ChordDto>());
            }
            bool addedAny = false;
            var chords = _chordGroups[group];
            foreach (var note in Semitone.Values)
            {
                if (!chords.Any(c => c.RootSemitone.Equals(note)))
                {
                    var itemToAdd = new ChordDto {DescriptorId = chord.DescriptorId, RootSemitone = note };
                    chords.Add(itemToAdd);
                    _currentSpecificLibrary.Chords.Add(itemToAdd);
                    addedAny = true;
                }
            }
            if (addedAny)
            {
                Analytics.TrackEvent(this, "added_chord_group", new Dictionary<string, object> { { "name", chordName }, { "id", chord.DescriptorId } });
                Workspace.ShowToast(string.Format(Localization.GetString("item_was_added_to_collection"), chordName));
            }
            else
            {
                Workspace.ShowToast(string.Format(Localization.GetString("item_already_in_collection"), chordName));
            }
        }

        protected override void DeleteLibraryItemInternal(int id)
        {
            // `id` is a position in the library's `Chords` list. Positions at or past the end are
            // ignored.
            if (_currentSpecificLibrary.Chords.Count > id)
            {
                var chord = _currentSpecificLibrary.Chords[id];
                foreach (var key in _chordGroups.Keys)
                {
                    var chords = _chordGroups[key];
                    var index = chords.FindIndex(item => item.DescriptorId == chord.DescriptorId && item.RootSemitone.Equals(chord.RootSemitone));
                    if (index >= 0)
                    {
                        // Removing the group's last chord removes the whole group, so no empty
                        // group is left behind.
                        if (chords.Count > 1)
                        {
                            chords.RemoveAt(index);
                        }
                        else
                        {
                            _chordGroups.Remove(key);
                        }
                        // Each chord sits in one group. Stopping here also avoids continuing to
                        // enumerate `Keys` after the dictionary changed, which would throw.
                        break;
                    }
                }
                // Removed by position after the group update, because the chord was read from that
                // position above.
                _currentSpecificLibrary.Chords.RemoveAt(id);
            }
        }

        /// <summary>
        /// `id` is the descriptor id. The `break` after `Remove` is required because enumerating
        /// the dictionary's keys after changing it throws.
        /// </summary>
        protected override void DeleteLibraryGroupInternal(int id)
        {
            foreach (var group in _chordGroups.Keys)
            {
                if (group.GroupId == id)
                {
                    _chordGroups.Remove(group);
                    break;
                }
            }
            // Removes every chord of that descriptor from the library list to match the removed
            // group.
            _currentSpecificLibrary.Chords.RemoveAll(chord => chord.DescriptorId == id);
        }

        protected override void ExpandLibraryInternal(int id)
        {
            var group = _chordGroups.Keys.FirstOrDefault(gr => gr.GroupId == id);
            if (@group != null)
            {
                // Only toggles the flag. The rows change on the next fill.
                @group.IsExpanded = !@group.IsExpanded;
            }
        }

        /// <summary>
        /// Finds the stored library by id and replaces its `Chords` with the edited list. It does
        /// nothing if that library no longer exists. Assigning `App.ChordsUserLibraries` back runs
        /// its setter.
        /// </summary>
        public override void SaveLibrary()
        {
            var libraries = App.ChordsUserLibraries;

            var libraryToChange = libraries.Libraries.FirstOrDefault(item => item.Id == _currentSpecificLibrary.Id);
            if (libraryToChange == null)
                return;

            libraryToChange.Chords = _currentSpecificLibrary.Chords;

            App.ChordsUserLibraries = libraries;
        }
    }
}
