/*
 * Abstract view model for the items of one library. It routes taps and deletes, while subclasses
 * fill the rows, open the add page, delete items and can optionally support groups. Each change
 * ends with FillItems rebuilding the list. Unlike the libraries list, no step here calls
 * SaveLibrary, so saving is left to subclasses. DoneCommand just navigates back.
 */
using System.Collections.ObjectModel;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    // The items of one user library: add (through a select page), delete, expand groups.
    public abstract class BaseUserLibraryItemsViewModel : BaseViewModel
    {
        Command _itemTappedCommand, _addCommand, _deleteItemCommand, _doneCommand;

        protected BaseUserLibraryItemsViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public ObservableCollection<UserLibrariesListItemDto> Items { get; } = new ObservableCollection<UserLibrariesListItemDto>();

        public abstract UserLibrariesListItemDto CurrentLibrary { get; set; }

        /// <summary>
        /// Defaults to false. A subclass that shows groups overrides this along with
        /// ExpandLibraryInternal and DeleteLibraryGroupInternal.
        /// </summary>
        public virtual bool HasGroups => false;

        /// <summary>
        /// When a subclass returns false, FillItems leaves out the trailing add row.
        /// </summary>
        public virtual bool NeedsAddCell => true;

        // Tap on an item: the add cell opens the select page, a group opens or closes.
        public Command ItemTappedCommand => _itemTappedCommand ?? (_itemTappedCommand = new Command(item => OnItemTapped((UserLibrariesListItemDto)item)));

        public Command AddCommand => _addCommand ?? (_addCommand = new Command(NavigateToAddPage));

        public Command DeleteLibraryItemCommand => _deleteItemCommand ?? (_deleteItemCommand = new Command(item => DeleteItem((UserLibrariesListItemDto)item)));

        /// <summary>
        /// Navigates back without saving.
        /// </summary>
        public Command DoneCommand => _doneCommand ?? (_doneCommand = new Command(() => NavigationService.GoBack()));

        public void FillItems()
        {
            Items.Clear();
            FillItemsInternal();
            if (NeedsAddCell)
            {
                // Appended after the subclass rows, so the add cell is last whenever it is
                // present.
                Items.Add(new UserLibrariesListItemDto { IsAddCell = true, Name = Localization.GetString("add") });
            }
        }

        void OnItemTapped(UserLibrariesListItemDto item)
        {
            if (item == null)
            {
                return;
            }
            // Plain items that are neither the add cell nor a group do nothing on tap.
            if (item.IsAddCell)
            {
                NavigateToAddPage();
            }
            else if (item.IsGroup)
            {
                // The subclass changes the group's expanded state, then the list is rebuilt so the
                // group's children appear or disappear.
                ExpandLibraryInternal(item.ItemId);
                FillItems();
            }
        }

        void DeleteItem(UserLibrariesListItemDto item)
        {
            // The add cell and rows whose IsDeleteAvailable is false are never deleted.
            if (item == null || item.IsAddCell || !item.IsDeleteAvailable)
            {
                return;
            }
            // Groups and items go to separate hooks. The group hook is a no-op by default, so
            // groups stay in place unless a subclass overrides it.
            if (item.IsGroup)
            {
                DeleteLibraryGroupInternal(item.ItemId);
            }
            else
            {
                DeleteLibraryItemInternal(item.ItemId);
            }
            FillItems();
        }

        protected abstract void FillItemsInternal();

        protected abstract void NavigateToAddPage();

        protected abstract void DeleteLibraryItemInternal(int id);

        protected virtual void DeleteLibraryGroupInternal(int id)
        {
        }

        protected virtual void ExpandLibraryInternal(int id)
        {
        }

        public abstract void SaveLibrary();
    }
}
