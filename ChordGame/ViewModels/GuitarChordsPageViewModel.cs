/*
 * Lists guitar chord fingerings and feeds them to the visible list in batches. In edit mode the
 * fingerings come from a stored chord library; otherwise they are generated for a single chord.
 * FillItemsInternal builds the full InternalItems list and shows the first 18. LoadMore then
 * appends six more per call, tracked by _currentChordCount. In edit mode each row's ItemId is its
 * list index, so DeleteLibraryItemInternal removes by position, and SaveLibrary copies the edited
 * list back into App.ChordsUserLibraries. OpenFingeringPage hands TryAddItemToLibrary to the page
 * it opens as the tap callback, so a tapped fingering is added to this library.
 */
using ChordGame.Models;
using ChordGame.Pages;
using GalaSoft.MvvmLight.Views;
using Zendelix.Sequencer;
using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Services;
using Xamarin.Forms;
using static Zendelix.Services.GuitarChordsService;

namespace ChordGame.ViewModels
{
    public class GuitarChordsPageViewModel : BaseUserLibraryItemsViewModel
    {
        /// <summary>
        /// Number of rows each LoadMore call appends; the first fill shows three batches, 18 rows.
        /// </summary>
        private const int BatchSize = 6;
        /// <summary>
        /// Looked up once from CurrentLibrary.ItemId and kept afterwards; additions and deletions
        /// change its GuitarChords list in memory until SaveLibrary runs.
        /// </summary>
        private ChordsUserLibraryDto _currentSpecificLibrary;
        private bool _isEditLibraryMode;
        private Command _loadMoreCommand;
        /// <summary>
        /// How many InternalItems have already been copied into Items; it can exceed
        /// InternalItems.Count, and then Skip yields nothing.
        /// </summary>
        private int _currentChordCount;
        /// <summary>
        /// Set while a LoadMore batch is being appended so that a repeated trigger returns early.
        /// </summary>
        private bool _isBusy;
        private readonly ChordService _chordService;
        private readonly GuitarChordsService _guitarChordsService;

        public override UserLibrariesListItemDto CurrentLibrary { get; set; }

        public override bool NeedsAddCell => false;

        public ChordDto CurrentChord { get; set; }

        /// <summary>
        /// Holds every row built by the last fill, while Items holds only the prefix shown so far.
        /// </summary>
        public List<UserLibrariesListItemDto> InternalItems { get; set; } = new List<UserLibrariesListItemDto>();

        public Action<GuitarChordDto> TappedAction { get; set; }

        public Command LoadMoreCommand => _loadMoreCommand ?? (_loadMoreCommand = new Command(LoadMore));

        public bool IsEditLibraryMode
        {
            get => _isEditLibraryMode;
            set
            {
                _isEditLibraryMode = value;
                OnPropertyChanged(nameof(IsEditLibraryMode));
            }
        }

        public GuitarChordsPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            _chordService = Resolve<ChordService>();
            _guitarChordsService = Resolve<GuitarChordsService>();
        }

        protected override async void FillItemsInternal()
        {
            InternalItems.Clear();

            if (_currentSpecificLibrary == null)
            {
                // Precondition: CurrentLibrary.ItemId must match a chord library, because the next
                // line dereferences the result.
                _currentSpecificLibrary = App.ChordsUserLibraries.Libraries.FirstOrDefault(item => item.Id == CurrentLibrary.ItemId);
            }

            // Every row gets the notes of the library's tuning; First throws if no tuning has that
            // TuningId.
            var tuningNotes = App.GuitarTuningLibrary.Libraries.First(tuning => tuning.Id == _currentSpecificLibrary.TuningId).TuningNotes.ToArray();
            if (IsEditLibraryMode)
            {
                // ItemId is set to the list index so DeleteLibraryItemInternal can call RemoveAt
                // with it.
                for (int index = 0; index < _currentSpecificLibrary.GuitarChords.Count; index++)
                {
                    var guitarChordDto = _currentSpecificLibrary.GuitarChords[index];
                    InternalItems.Add(new UserLibrariesListItemDto
                    {
                        CustomPayload = new GuitarChordCustomPayload
                        {
                            GuitarChordDto = guitarChordDto,
                            Tuning = tuningNotes
                        },
                        IsEditingMode = true,
                        Name = ChordService.GetShortName(_chordService.FindById(guitarChordDto.ChordDto.DescriptorId), guitarChordDto.ChordDto.RootSemitone),
                        ItemId = index
                    });
                }
            }
            else
            {
                // Builds every fingering of CurrentChord from its formula; all rows share the same
                // EventChord, tap callback and tuning.
                var chordDescriptor = _chordService.FindById(CurrentChord.DescriptorId);
                var eventChord = chordDescriptor.ToEventChord(CurrentChord.RootSemitone);
                var guitarChordDescriptors = _guitarChordsService.GetAllChordFingerings(
                    chordDescriptor.ToFormula(CurrentChord.RootSemitone));
                foreach (var guitarChordDescriptor in guitarChordDescriptors)
                {
                    InternalItems.Add(new UserLibrariesListItemDto
                    {
                        CustomPayload = new GuitarChordCustomPayload
                        {
                            GuitarChordDto = new GuitarChordDto { GuitarChordDescriptor = guitarChordDescriptor, ChordDto = CurrentChord },
                            EventChord = eventChord,
                            ChordTappedAction = TappedAction,
                            Tuning = tuningNotes
                        }
                    });
                }
            }

            // Example: with 25 fingerings, 18 are shown here, the next LoadMore adds rows 19–24,
            // and the one after adds row 25.
            foreach (var item in InternalItems.Take(BatchSize * 3))
            {
                Items.Add(item);
            }

            // Set to 18 even when fewer rows exist, so later LoadMore calls add nothing.
            _currentChordCount = BatchSize * 3;
        }

        private async void LoadMore()
        {
            if (_isBusy)
            {
                return;
            }
            _isBusy = true;

            // Takes the next batch after the rows already shown; an overshot count simply yields
            // an empty batch.
            foreach (var item in InternalItems.Skip(_currentChordCount).Take(BatchSize))
            {
                Items.Add(item);
            }

            _currentChordCount += BatchSize;

            _isBusy = false;
        }

        protected override void NavigateToAddPage()
        {
            NavigationService.NavigateTo("UserLibraryChordsSelectPage", new UserLibrariChordsNavParams
            {
                ChordSelectedAction = OpenFingeringPage,
                InsertGroups = false
            });
        }

        /// <summary>
        /// Opens a fingerings page for the chosen chord, not in edit mode, with TryAddItemToLibrary
        /// as the tap callback so tapped fingerings go into this library.
        /// </summary>
        private void OpenFingeringPage(ChordDtoEx chord)
        {
            NavigationService.NavigateTo("GuitarChordsPage", new GuitarChordsPageNavigationArgs
            {
                IsEditMode = false,
                LibraryToEdit = CurrentLibrary,
                ChordForFingerings = chord,
                ChordTappedAction = TryAddItemToLibrary
            });
        }

        private void TryAddItemToLibrary(GuitarChordDto chord)
        {
            // The duplicate check uses List.Contains, so it depends on the equality GuitarChordDto
            // defines.
            if (_currentSpecificLibrary.GuitarChords.Contains(chord))
            {
                Workspace.ShowToast("this_item_already_in_collection");
                return;
            }

            _currentSpecificLibrary.GuitarChords.Add(chord);
            Workspace.ShowToast("this_item_was_added_to_collection");
        }

        /// <summary>
        /// id is the row index assigned in edit mode; an index past the end of the list is ignored.
        /// </summary>
        protected override void DeleteLibraryItemInternal(int id)
        {
            if (_currentSpecificLibrary.GuitarChords.Count > id)
            {
                _currentSpecificLibrary.GuitarChords.RemoveAt(id);
            }
        }

        public override void SaveLibrary()
        {
            // Only edit mode writes anything back; in browse mode nothing is saved.
            if (IsEditLibraryMode)
            {
                var libraries = App.ChordsUserLibraries;
                var currentLibrary = libraries.Libraries.FirstOrDefault(item => item.Id == _currentSpecificLibrary.Id);
                // If the library no longer exists in App.ChordsUserLibraries, the edits are
                // dropped.
                if (currentLibrary == null) return;

                currentLibrary.GuitarChords = _currentSpecificLibrary.GuitarChords;
                // Reassigns the whole container so the App property setter receives the updated
                // libraries.
                App.ChordsUserLibraries = libraries;
            }
        }
    }
}
