/*
 * Lays out children in rows. Each child is measured against the full width with unbounded height,
 * and an explicit WidthRequest or HeightRequest wins over the measured size. A row is as tall as
 * its tallest child.
 */
using System;
using Xamarin.Forms;

namespace ChordGame.Layout
{
    // Places its children left to right and starts a new row when one is full.
    public class WrapLayout : Layout<View>
    {
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create<WrapLayout, double>(p => p.ColumnSpacing, 0d);

        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create<WrapLayout, double>(p => p.RowSpacing, 0d);

        public double ColumnSpacing
        {
            get { return (double)GetValue(ColumnSpacingProperty); }
            set { SetValue(ColumnSpacingProperty, value); }
        }

        public double RowSpacing
        {
            get { return (double)GetValue(RowSpacingProperty); }
            set { SetValue(RowSpacingProperty, value); }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            double left = x, top = y, rowHeight = 0;
            foreach (var child in Children)
            {
                var measured = child.Measure(width, double.PositiveInfinity).Request;
                double childWidth = child.WidthRequest >= 0 ? child.WidthRequest : measured.Width, childHeight = child.HeightRequest >= 0 ? child.HeightRequest : measured.Height;
                // Wraps only when the row already holds a child (left > x). A child wider than the
                // layout therefore gets a row of its own instead of forcing an endless wrap.
                // Example: width 100, 60-wide children and ColumnSpacing 10: the second child
                // would end at 70+60 = 130, which is past 100, so it starts a new row.
                if (left > x && left + childWidth > x + width)
                {
                    left = x;
                    // The new row starts below the tallest child of the previous row plus
                    // RowSpacing.
                    top += rowHeight + RowSpacing;
                    rowHeight = 0;
                }
                child.Layout(new Rectangle(left, top, childWidth, childHeight));
                left += childWidth + ColumnSpacing;
                rowHeight = Math.Max(rowHeight, childHeight);
            }
        }
    }
}
