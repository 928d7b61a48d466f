// Stand-in for Xamarin.Forms: layouts that keep their children and the constraints given to them.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout), default(Thickness));
        public static readonly BindableProperty IsClippedToBoundsProperty = BindableProperty.Create(nameof(IsClippedToBounds), typeof(bool), typeof(Layout), false);

        public event EventHandler LayoutChanged;

        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public bool IsClippedToBounds { get { return (bool)GetValue(IsClippedToBoundsProperty); } set { SetValue(IsClippedToBoundsProperty, value); } }

        public void ForceLayout()
        {
            // This stub raises LayoutChanged on every call, even when no layout ran. Xamarin.Forms
            // raises it only when laying out moved a child.
            if (Width >= 0 && Height >= 0)
            {
                LayoutChildren(Padding.Left, Padding.Top, Width - Padding.HorizontalThickness, Height - Padding.VerticalThickness);
            }
            LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This stub moves the child without raising the ChildrenReordered event that Xamarin.Forms
        /// raises after a reorder.
        /// </summary>
        public void RaiseChild(View view)
        {
            MoveChild(view, true);
        }

        internal virtual void MoveChild(View view, bool toTop)
        {
        }

        protected virtual void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : Layout where T : View
    {
        private ElementCollection<T> _children;

        public IList<T> Children
        {
            get { return InternalChildren; }
        }

        internal ElementCollection<T> InternalChildren
        {
            get { return _children ?? (_children = CreateChildren()); }
        }

        internal virtual ElementCollection<T> CreateChildren()
        {
            return new ElementCollection<T>(this);
        }

        internal override void MoveChild(View view, bool toTop)
        {
            int index = InternalChildren.IndexOf((T)view);
            if (index >= 0)
            {
                InternalChildren.Move(index, toTop ? InternalChildren.Count - 1 : 0);
            }
        }
    }

    public class StackLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackLayout), 6.0);

        public StackOrientation Orientation { get { return (StackOrientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public double Spacing { get { return (double)GetValue(SpacingProperty); } set { SetValue(SpacingProperty, value); } }
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create(nameof(ColumnDefinitions), typeof(ColumnDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new ColumnDefinitionCollection());
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new RowDefinitionCollection());

        public sealed class GridChildren : ElementCollection<View>
        {
            internal GridChildren(Grid owner) : base(owner)
            {
            }

            public void Add(View view, int left, int top)
            {
                Add(view, left, left + 1, top, top + 1);
            }

            /// <summary>
            /// Xamarin.Forms throws ArgumentOutOfRangeException when left or top is negative, or
            /// when right is not past left or bottom not past top. This stub checks nothing and
            /// clamps each span to at least 1, so Add(v, 2, 2, 0, 1) gives ColumnSpan 1.
            /// </summary>
            public void Add(View view, int left, int right, int top, int bottom)
            {
                SetColumn(view, left);
                SetRow(view, top);
                SetColumnSpan(view, Math.Max(1, right - left));
                SetRowSpan(view, Math.Max(1, bottom - top));
                Add(view);
            }
        }

        public new GridChildren Children { get { return (GridChildren)InternalChildren; } }
        public double RowSpacing { get { return (double)GetValue(RowSpacingProperty); } set { SetValue(RowSpacingProperty, value); } }
        public double ColumnSpacing { get { return (double)GetValue(ColumnSpacingProperty); } set { SetValue(ColumnSpacingProperty, value); } }
        public ColumnDefinitionCollection ColumnDefinitions { get { return (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty); } set { SetValue(ColumnDefinitionsProperty, value); } }
        public RowDefinitionCollection RowDefinitions { get { return (RowDefinitionCollection)GetValue(RowDefinitionsProperty); } set { SetValue(RowDefinitionsProperty, value); } }

        internal override ElementCollection<View> CreateChildren()
        {
            return new GridChildren(this);
        }

        public static void SetRow(BindableObject bindable, int value) { bindable.SetValue(RowProperty, value); }
        public static void SetColumn(BindableObject bindable, int value) { bindable.SetValue(ColumnProperty, value); }
        public static void SetRowSpan(BindableObject bindable, int value) { bindable.SetValue(RowSpanProperty, value); }
        public static void SetColumnSpan(BindableObject bindable, int value) { bindable.SetValue(ColumnSpanProperty, value); }
    }

    public class AbsoluteLayout : Layout<View>
    {
        public const double AutoSize = -1;
        public static readonly BindableProperty LayoutBoundsProperty = BindableProperty.CreateAttached("LayoutBounds", typeof(Rectangle), typeof(AbsoluteLayout), new Rectangle(0, 0, AutoSize, AutoSize));
        public static readonly BindableProperty LayoutFlagsProperty = BindableProperty.CreateAttached("LayoutFlags", typeof(AbsoluteLayoutFlags), typeof(AbsoluteLayout), AbsoluteLayoutFlags.None);

        public sealed class AbsoluteChildren : ElementCollection<View>
        {
            internal AbsoluteChildren(AbsoluteLayout owner) : base(owner)
            {
            }

            public void Add(View view, Rectangle bounds, AbsoluteLayoutFlags flags = AbsoluteLayoutFlags.None)
            {
                SetLayoutBounds(view, bounds);
                SetLayoutFlags(view, flags);
                Add(view);
            }

            public void Add(View view, Point position)
            {
                SetLayoutBounds(view, new Rectangle(position.X, position.Y, AutoSize, AutoSize));
                Add(view);
            }
        }

        public new AbsoluteChildren Children { get { return (AbsoluteChildren)InternalChildren; } }

        internal override ElementCollection<View> CreateChildren()
        {
            return new AbsoluteChildren(this);
        }

        public static void SetLayoutBounds(BindableObject bindable, Rectangle bounds) { bindable.SetValue(LayoutBoundsProperty, bounds); }
        public static void SetLayoutFlags(BindableObject bindable, AbsoluteLayoutFlags flags) { bindable.SetValue(LayoutFlagsProperty, flags); }
    }

    public sealed class Constraint
    {
        /// <summary>
        /// The stub only stores the measure. RelativeLayout here overrides no LayoutChildren, so
        /// constraints are never evaluated, while Xamarin.Forms uses them to place children.
        /// </summary>
        private Func<RelativeLayout, double> _measure;

        private Constraint()
        {
        }

        public IEnumerable<View> RelativeTo { get; private set; }

        public static Constraint Constant(double size)
        {
            return new Constraint { _measure = p => size };
        }

        public static Constraint RelativeToParent(Func<RelativeLayout, double> measure)
        {
            return new Constraint { _measure = measure };
        }

        public static Constraint RelativeToView(View view, Func<RelativeLayout, View, double> measure)
        {
            return new Constraint { _measure = p => measure(p, view), RelativeTo = new[] { view } };
        }
    }

    public class RelativeLayout : Layout<View>
    {
        public static readonly BindableProperty XConstraintProperty = BindableProperty.CreateAttached("XConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public static readonly BindableProperty YConstraintProperty = BindableProperty.CreateAttached("YConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public static readonly BindableProperty WidthConstraintProperty = BindableProperty.CreateAttached("WidthConstraint", typeof(Constraint), typeof(RelativeLayout), null);
        public static readonly BindableProperty HeightConstraintProperty = BindableProperty.CreateAttached("HeightConstraint", typeof(Constraint), typeof(RelativeLayout), null);

        public sealed class RelativeChildren : ElementCollection<View>
        {
            internal RelativeChildren(RelativeLayout owner) : base(owner)
            {
            }

            public void Add(View view, Constraint xConstraint = null, Constraint yConstraint = null, Constraint widthConstraint = null, Constraint heightConstraint = null)
            {
                SetXConstraint(view, xConstraint);
                SetYConstraint(view, yConstraint);
                SetWidthConstraint(view, widthConstraint);
                SetHeightConstraint(view, heightConstraint);
                base.Add(view);
            }
        }

        public new RelativeChildren Children { get { return (RelativeChildren)InternalChildren; } }

        internal override ElementCollection<View> CreateChildren()
        {
            return new RelativeChildren(this);
        }

        public static void SetXConstraint(BindableObject bindable, Constraint value) { bindable.SetValue(XConstraintProperty, value); }
        public static void SetYConstraint(BindableObject bindable, Constraint value) { bindable.SetValue(YConstraintProperty, value); }
        public static void SetWidthConstraint(BindableObject bindable, Constraint value) { bindable.SetValue(WidthConstraintProperty, value); }
        public static void SetHeightConstraint(BindableObject bindable, Constraint value) { bindable.SetValue(HeightConstraintProperty, value); }
    }

    /// <summary>
    /// This stub overrides no LayoutChildren, so ForceLayout gives Content no bounds. Xamarin.Forms
    /// lays the content out in the area it is given.
    /// </summary>
    [ContentProperty("Content")]
    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
            propertyChanged: (b, o, n) => ((Element)b).ReplaceChild((Element)o, (Element)n));

        public View Content { get { return (View)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
    }

    public class Frame : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Frame), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(Frame), -1f);

        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public float CornerRadius { get { return (float)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }
    }

    [ContentProperty("Content")]
    public class ScrollView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView), null,
            propertyChanged: (b, o, n) => ((Element)b).ReplaceChild((Element)o, (Element)n));
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ScrollOrientation), typeof(ScrollView), ScrollOrientation.Vertical);

        public View Content { get { return (View)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public ScrollOrientation Orientation { get { return (ScrollOrientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        /// <summary>
        /// Nothing here sets ScrollY, so it stays 0. In Xamarin.Forms it follows the scroll
        /// position.
        /// </summary>
        public double ScrollY { get; private set; }
    }
}
