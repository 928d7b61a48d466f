/*
 * Row model for a library list. It carries display text, the item id, the library type, an
 * arbitrary payload, and flags for editing, add, delete, group and expanded states.
 */
namespace ChordGame.Models
{
    public class UserLibrariesListItemDto : BaseModel
    {
        private bool _isSelected;

        public string Name { get; set; }
        public string Description { get; set; }
        public string AdditionalInfo { get; set; }

        public int ItemId { get; set; }

        public bool IsEditingMode { get; set; }

        public bool IsAllowed { get; set; } = true;

        public bool IsAddCell { get; set; }

        public bool IsDeleteAvailable { get; set; } = true;

        /// <summary>
        /// Only IsSelected raises PropertyChanged; setting any other property here raises nothing.
        /// </summary>
        public bool IsSelected
        {
            get => this._isSelected;
            set
            {
                this._isSelected = value;
                this.OnPropertyChanged(nameof(this.IsSelected));
            }
        }

        public UserLibraryType LibraryType { get; set; }

        public object CustomPayload { get; set; }

        public bool IsGroup { get; set; }
        public bool IsExpanded { get; set; }
    }
}
