using System;
using ChordGame.Models;

namespace ChordGame.Pages
{
    // An item of a select page, with its selected flag and what to do when it is chosen.
    public class WrappedSelection<T> : BaseModel
    {
        bool _isSelected;

        public T Item { get; set; }

        public Action<T> ActionOnSelected { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }
    }
}
