/*
 * Abstract view model for a list of user libraries. It runs the tap, add, delete and edit-toggle
 * flows, and subclasses supply storage through the abstract *Internal hooks and SaveLibrary.
 * Adding and deleting both follow the same order: call the subclass hook, rebuild Items with
 * FillItems(false), then SaveLibrary. Selecting calls only the hook and SaveLibrary. FillItems
 * clears the list, lets the subclass add its rows, then appends one add cell that carries the
 * current editing mode.
 */
using System.Collections.ObjectModel;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    // The list of a user's libraries (chords, scales, guitar tunings): select, add, delete, edit.
    public abstract class BaseUserLibrariesViewModel : BaseViewModel
    {
        /// <summary>
        /// Toggled by EditCommand. While true, a tap opens the library's editor; while false, a tap
        /// selects the library.
        /// </summary>
        bool _isEditing;
        string _newLibraryName;
        Command _itemTappedCommand, _addLibraryCommand, _deleteLibraryCommand, _editCommand;

        protected BaseUserLibrariesViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public ObservableCollection<UserLibrariesListItemDto> Items { get; } = new ObservableCollection<UserLibrariesListItemDto>();

        public virtual string PageTitle => Localization.GetString("user_libraries");

        public virtual string AddLibraryPlaceholder => Localization.GetString("library_name_label");

        public bool IsEditing
        {
            get { return _isEditing; }
            set
            {
                // EditButtonText is computed from IsEditing, so both notifications are needed or
                // the button label would stay stale.
                _isEditing = value;
                OnPropertyChanged(nameof(IsEditing));
                OnPropertyChanged(nameof(EditButtonText));
            }
        }

        public string EditButtonText => Localization.GetString(IsEditing ? "done" : "edit");

        public string NewLibraryName
        {
            get { return _newLibraryName; }
            set
            {
                _newLibraryName = value;
                OnPropertyChanged(nameof(NewLibraryName));
            }
        }

        // Tap on a library: select it, or open it while editing.
        public Command ItemTappedCommand => _itemTappedCommand ?? (_itemTappedCommand = new Command(item => OnItemTapped((UserLibrariesListItemDto)item)));

        /// <summary>
        /// Runs AddLibrary, which reads the name from NewLibraryName and ignores any command
        /// parameter.
        /// </summary>
        public Command AddLibraryCommand => _addLibraryCommand ?? (_addLibraryCommand = new Command(AddLibrary));

        public Command DeleteLibraryCommand => _deleteLibraryCommand ?? (_deleteLibraryCommand = new Command(item => DeleteLibrary((UserLibrariesListItemDto)item)));

        /// <summary>
        /// Rebuilding after the toggle gives the add cell a fresh IsEditingMode that matches the
        /// new state.
        /// </summary>
        public Command EditCommand => _editCommand ?? (_editCommand = new Command(() =>
        {
            IsEditing = !IsEditing;
            FillItems(false);
        }));

        /// <summary>
        /// loadFromMemory is passed straight to the subclass. The base class itself always passes
        /// false.
        /// </summary>
        public void FillItems(bool loadFromMemory)
        {
            Items.Clear();
            FillItemsInternal(loadFromMemory);
            // The add cell always goes last, after whatever rows the subclass added.
            Items.Add(new UserLibrariesListItemDto { IsAddCell = true, Name = AddLibraryPlaceholder, IsEditingMode = IsEditing });
        }

        void OnItemTapped(UserLibrariesListItemDto library)
        {
            // The add cell has no tap action. Adding goes through AddLibraryCommand with the typed
            // name.
            if (library == null || library.IsAddCell)
            {
                return;
            }
            if (IsEditing)
            {
                NavigateToLibraryEditing(library);
            }
            else if (SelectLibraryInternal(library))
            {
                // Saves only when SelectLibraryInternal reports that the selection was accepted.
                SaveLibrary();
            }
        }

        void AddLibrary()
        {
            // The name is trimmed; null stays null, and a blank name reaches the subclass as "".
            // The base class does not check either case.
            AddLibraryInternal(NewLibraryName?.Trim());
            // The entry is cleared before the rebuild so the add cell shows the placeholder again.
            NewLibraryName = string.Empty;
            FillItems(false);
            SaveLibrary();
        }

        void DeleteLibrary(UserLibrariesListItemDto library)
        {
            // Ignores the add cell and any row whose IsDeleteAvailable is false, so those rows are
            // never passed to DeleteLibraryInternal.
            if (library == null || library.IsAddCell || !library.IsDeleteAvailable)
            {
                return;
            }
            DeleteLibraryInternal(library.ItemId);
            FillItems(false);
            SaveLibrary();
        }

        protected virtual void NavigateToLibraryEditing(UserLibrariesListItemDto library)
        {
            // Passes the tapped row itself as the navigation parameter to the items page.
            NavigationService.NavigateTo("UserLibraryItemsPage", library);
        }

        protected abstract void FillItemsInternal(bool loadFromMemory);

        protected abstract bool SelectLibraryInternal(UserLibrariesListItemDto library);

        protected abstract void AddLibraryInternal(string libraryName);

        protected abstract void DeleteLibraryInternal(int id);

        public abstract void SaveLibrary();
    }
}
