/*
 * Grid that rebuilds all its cells whenever Items is set. FillCells works out the columns and
 * rows, creates one TCell per item and wires each cell's tap to ItemSelected. Rows, ItemHeight and
 * AutoCellHeight are plain properties that only FillCells reads, so they must be set before Items;
 * changing them later has no effect until Items is set again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ChordGame
{
    // A grid of answer cells, one per item; tapping a cell raises ItemSelected with its item.
    public class ItemSelector<TItem, TCell> : Grid where TCell : BaseItemCell<TItem>, new()
    {
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create<ItemSelector<TItem, TCell>, IEnumerable<TItem>>(
            p => p.Items, null, propertyChanged: (bindable, oldValue, newValue) => ((ItemSelector<TItem, TCell>)bindable).FillCells());

        /// <summary>
        /// Keeps the cells created by the last fill, so HighlightedItem can mark them without
        /// walking Children.
        /// </summary>
        readonly List<TCell> _cells = new List<TCell>();
        TItem _highlightedItem;

        public IEnumerable<TItem> Items
        {
            get { return (IEnumerable<TItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        // Rows of cells; 0 lays the items out three to a row.
        public int Rows { get; set; }

        public double ItemHeight { get; set; } = 60;

        public bool AutoCellHeight { get; set; }

        public Action<TItem> ItemSelected { get; set; }

        public TItem HighlightedItem
        {
            get { return _highlightedItem; }
            // Marks only the cell whose Item equals value, and null clears every mark. FillCells
            // does not reapply this mark to the cells it creates later.
            set
            {
                _highlightedItem = value;
                foreach (var cell in _cells)
                {
                    cell.IsWrongAnswer = value != null && value.Equals(cell.Item);
                }
            }
        }

        void FillCells()
        {
            Children.Clear();
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            _cells.Clear();

            var items = Items?.ToList() ?? new List<TItem>();
            if (items.Count == 0)
            {
                return;
            }
            // Example: 7 items with Rows = 2 gives columns = (7+1)/2 = 4 and rows = (7+3)/4 = 2.
            // With Rows = 0, 7 items give 3 columns and 3 rows, and 2 items give 2 columns.
            int columns = Rows > 0 ? (items.Count + Rows - 1) / Rows : Math.Min(3, items.Count);
            int rows = (items.Count + columns - 1) / columns;

            for (int column = 0; column < columns; column++)
            {
                ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }
            for (int row = 0; row < rows; row++)
            {
                // With AutoCellHeight the rows share the available height equally; otherwise each
                // row is a fixed ItemHeight, 60 by default.
                RowDefinitions.Add(new RowDefinition { Height = AutoCellHeight ? new GridLength(1, GridUnitType.Star) : new GridLength(ItemHeight) });
            }

            for (int index = 0; index < items.Count; index++)
            {
                var cell = new TCell { Item = items[index] };
                // The cell is declared inside the loop, so each handler captures its own cell and
                // reports that cell's Item as it stands at tap time.
                cell.Tap += (sender, e) => ItemSelected?.Invoke(cell.Item);
                _cells.Add(cell);
                // Places cells row by row: with 3 columns, index 4 goes to column 1, row 1.
                Children.Add(cell, index % columns, index / columns);
            }
        }
    }
}
