// Stand-in for Xamarin.Forms: DataTemplate, cells, ListView, CollectionView and menu/toolbar items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class DataTemplate
    {
        private readonly Func<object> _loadTemplate;
        private readonly Dictionary<BindableProperty, object> _values = new Dictionary<BindableProperty, object>();
        private readonly Dictionary<BindableProperty, BindingBase> _bindings = new Dictionary<BindableProperty, BindingBase>();

        public DataTemplate()
        {
        }

        public DataTemplate(Type type)
        {
            _loadTemplate = () => Activator.CreateInstance(type);
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            _loadTemplate = loadTemplate;
        }

        public void SetBinding(BindableProperty property, BindingBase binding)
        {
            _bindings[property] = binding;
        }

        public void SetValue(BindableProperty property, object value)
        {
            _values[property] = value;
        }

        public object CreateContent()
        {
            // A template built with the parameterless constructor has no loader, so CreateContent
            // returns null here and applies nothing. Xamarin.Forms throws
            // InvalidOperationException in that case.
            object content = _loadTemplate?.Invoke();
            var bindable = content as BindableObject;
            if (bindable != null)
            {
                foreach (var pair in _values)
                {
                    bindable.SetValue(pair.Key, pair.Value);
                }
                foreach (var pair in _bindings)
                {
                    bindable.SetBinding(pair.Key, pair.Value);
                }
            }
            return content;
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            DataTemplate result = OnSelectTemplate(item, container);
            // A selector that returns another selector is followed here until a plain template
            // comes back. Xamarin.Forms refuses this and throws NotSupportedException when
            // OnSelectTemplate returns a DataTemplateSelector.
            return result is DataTemplateSelector ? ((DataTemplateSelector)result).SelectTemplate(item, container) : result;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Cell), true);

        public event EventHandler Tapped;

        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public double Height { get; set; } = -1;

        protected virtual void OnTapped()
        {
            Tapped?.Invoke(this, EventArgs.Empty);
        }

        internal void SendTapped()
        {
            OnTapped();
        }
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        private View _view;

        public View View
        {
            get { return _view; }
            set
            {
                ReplaceChild(_view, value);
                _view = value;
                OnPropertyChanged();
            }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCell), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextCell), null);

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }

        protected override void OnTapped()
        {
            base.OnTapped();
            // The command gets the cell's BindingContext, because this stub has no
            // CommandParameter property. It also runs when IsEnabled is false and without asking
            // CanExecute. Xamarin.Forms TextCell passes CommandParameter and skips the command for
            // a disabled cell.
            Command?.Execute(BindingContext);
        }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex = -1)
        {
            SelectedItem = selectedItem;
            SelectedItemIndex = selectedItemIndex;
        }

        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex = -1)
        {
            Group = group;
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IReadOnlyList<object> previousSelection, IReadOnlyList<object> currentSelection)
        {
            PreviousSelection = previousSelection;
            CurrentSelection = currentSelection;
        }

        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    // Builds one templated element per item, with the item as its BindingContext, and rebuilds on changes.
    internal sealed class ItemsRealizer<T> where T : Element
    {
        private readonly Element _owner;
        private readonly Func<object, Element> _create;
        private INotifyCollectionChanged _observed;

        public ItemsRealizer(Element owner, Func<object, Element> create)
        {
            _owner = owner;
            _create = create;
        }

        public List<T> Items { get; } = new List<T>();

        /// <summary>
        /// Every call removes all current elements and builds a new one for each item, and every
        /// CollectionChanged event calls it again. A single added row therefore recreates every
        /// element and loses any state the old elements held. Xamarin.Forms realizes rows lazily
        /// and applies each change on its own.
        /// </summary>
        public void Reset(IEnumerable source)
        {
            if (_observed != null)
            {
                _observed.CollectionChanged -= OnCollectionChanged;
            }
            _observed = source as INotifyCollectionChanged;
            if (_observed != null)
            {
                _observed.CollectionChanged += OnCollectionChanged;
            }
            foreach (T old in Items)
            {
                _owner.RemoveLogicalChild(old);
            }
            Items.Clear();
            if (source == null)
            {
                return;
            }
            foreach (object item in source)
            {
                var element = _create(item) as T;
                if (element == null)
                {
                    continue;
                }
                element.BindingContext = item;
                Items.Add(element);
                _owner.AddLogicalChild(element);
            }
            _source = source;
        }

        private IEnumerable _source;

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Reset(_source);
        }
    }

    public abstract class ItemsView<TVisual> : View where TVisual : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView<TVisual>), null,
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).OnItemsChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView<TVisual>), null,
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).OnItemsChanged());

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }

        internal abstract void OnItemsChanged();

        internal object CreateFromTemplate(object item)
        {
            DataTemplate template = ItemTemplate;
            var selector = template as DataTemplateSelector;
            if (selector != null)
            {
                template = selector.SelectTemplate(item, this);
            }
            return template != null ? template.CreateContent() : new TextCell { Text = item?.ToString() };
        }
    }

    public class ListView : ItemsView<Cell>
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (b, o, n) => ((ListView)b).ItemSelected?.Invoke(b, new SelectedItemChangedEventArgs(n)));
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(ListView), SeparatorVisibility.Default);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(ListView), Color.Default);
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(ListView), null);
        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ListView), null);
        public static readonly BindableProperty IsGroupingEnabledProperty = BindableProperty.Create(nameof(IsGroupingEnabled), typeof(bool), typeof(ListView), false,
            propertyChanged: (b, o, n) => ((ListView)b).OnItemsChanged());

        private readonly ItemsRealizer<Cell> _cells;

        public ListView() : this(ListViewCachingStrategy.RetainElement)
        {
        }

        public ListView(ListViewCachingStrategy cachingStrategy)
        {
            // The caching strategy is only stored. Cells are never recycled or reused here, unlike
            // RecycleElement in Xamarin.Forms.
            CachingStrategy = cachingStrategy;
            _cells = new ItemsRealizer<Cell>(this, item => CreateFromTemplate(item) as Cell);
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        public ListViewCachingStrategy CachingStrategy { get; }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public bool HasUnevenRows { get { return (bool)GetValue(HasUnevenRowsProperty); } set { SetValue(HasUnevenRowsProperty, value); } }
        public int RowHeight { get { return (int)GetValue(RowHeightProperty); } set { SetValue(RowHeightProperty, value); } }
        public SeparatorVisibility SeparatorVisibility { get { return (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); } set { SetValue(SeparatorVisibilityProperty, value); } }
        public Color SeparatorColor { get { return (Color)GetValue(SeparatorColorProperty); } set { SetValue(SeparatorColorProperty, value); } }
        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public object Footer { get { return GetValue(FooterProperty); } set { SetValue(FooterProperty, value); } }
        public bool IsGroupingEnabled { get { return (bool)GetValue(IsGroupingEnabledProperty); } set { SetValue(IsGroupingEnabledProperty, value); } }

        // The cells built from ItemsSource and ItemTemplate (groups flattened).
        public IReadOnlyList<Cell> TemplatedItems { get { return _cells.Items; } }

        // The user's tap on row 'index' of TemplatedItems.
        public void NotifyRowTapped(int index)
        {
            Cell cell = _cells.Items[index];
            object item = cell.BindingContext;
            SelectedItem = item;
            cell.SendTapped();
            // Group is always null here, because grouped sources are flattened before cells are
            // built.
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
        }

        internal override void OnItemsChanged()
        {
            IEnumerable source = ItemsSource;
            // With grouping on, every group is read as an IEnumerable and its items are joined
            // into one flat list. No header cells are made, and the index no longer tells which
            // group an item belongs to. Xamarin.Forms keeps the groups and builds a header cell
            // for each of them.
            if (source != null && IsGroupingEnabled)
            {
                var flat = new List<object>();
                foreach (object group in source)
                {
                    foreach (object item in (IEnumerable)group)
                    {
                        flat.Add(item);
                    }
                }
                source = flat;
            }
            _cells.Reset(source);
        }
    }

    public interface IItemsLayout
    {
    }

    public class LinearItemsLayout : IItemsLayout
    {
        public LinearItemsLayout(ItemsLayoutOrientation orientation)
        {
            Orientation = orientation;
        }

        public ItemsLayoutOrientation Orientation { get; }
    }

    public class GridItemsLayout : IItemsLayout
    {
        public GridItemsLayout(ItemsLayoutOrientation orientation)
        {
            Orientation = orientation;
        }

        public ItemsLayoutOrientation Orientation { get; }
        public int Span { get; set; } = 1;
    }

    public class CollectionView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CollectionView), null,
            propertyChanged: (b, o, n) => ((CollectionView)b).OnItemsChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CollectionView), null,
            propertyChanged: (b, o, n) => ((CollectionView)b).OnItemsChanged());
        public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(IItemsLayout), typeof(CollectionView), new LinearItemsLayout(ItemsLayoutOrientation.Vertical));
        /// <summary>
        /// Nothing in this stub ever reaches the threshold or runs
        /// RemainingItemsThresholdReachedCommand. Xamarin.Forms fires them while the user scrolls
        /// toward the end of the items.
        /// </summary>
        public static readonly BindableProperty RemainingItemsThresholdProperty = BindableProperty.Create(nameof(RemainingItemsThreshold), typeof(int), typeof(CollectionView), -1);
        public static readonly BindableProperty RemainingItemsThresholdReachedCommandProperty = BindableProperty.Create(nameof(RemainingItemsThresholdReachedCommand), typeof(ICommand), typeof(CollectionView), null);
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(CollectionView), SelectionMode.None);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CollectionView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CollectionView)b).OnSelectionChanged(o, n));
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(CollectionView), null);
        public static readonly BindableProperty SelectionChangedCommandParameterProperty = BindableProperty.Create(nameof(SelectionChangedCommandParameter), typeof(object), typeof(CollectionView), null);
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(CollectionView), null);
        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(CollectionView), null);

        private readonly ItemsRealizer<Element> _views;

        public CollectionView()
        {
            _views = new ItemsRealizer<Element>(this, item => CreateFromTemplate(item) as Element);
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public IItemsLayout ItemsLayout { get { return (IItemsLayout)GetValue(ItemsLayoutProperty); } set { SetValue(ItemsLayoutProperty, value); } }
        public int RemainingItemsThreshold { get { return (int)GetValue(RemainingItemsThresholdProperty); } set { SetValue(RemainingItemsThresholdProperty, value); } }
        public ICommand RemainingItemsThresholdReachedCommand { get { return (ICommand)GetValue(RemainingItemsThresholdReachedCommandProperty); } set { SetValue(RemainingItemsThresholdReachedCommandProperty, value); } }
        public SelectionMode SelectionMode { get { return (SelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public ICommand SelectionChangedCommand { get { return (ICommand)GetValue(SelectionChangedCommandProperty); } set { SetValue(SelectionChangedCommandProperty, value); } }
        public object SelectionChangedCommandParameter { get { return GetValue(SelectionChangedCommandParameterProperty); } set { SetValue(SelectionChangedCommandParameterProperty, value); } }
        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public object Footer { get { return GetValue(FooterProperty); } set { SetValue(FooterProperty, value); } }

        // The views built from ItemsSource and ItemTemplate, one per item.
        public IReadOnlyList<Element> ItemViews { get { return _views.Items; } }

        private object CreateFromTemplate(object item)
        {
            DataTemplate template = ItemTemplate;
            var selector = template as DataTemplateSelector;
            if (selector != null)
            {
                template = selector.SelectTemplate(item, this);
            }
            return template != null ? template.CreateContent() : new Label { Text = item?.ToString() };
        }

        private void OnItemsChanged()
        {
            _views.Reset(ItemsSource);
        }

        private void OnSelectionChanged(object oldItem, object newItem)
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(
                oldItem == null ? new object[0] : new[] { oldItem }, newItem == null ? new object[0] : new[] { newItem }));
            ICommand cmd = SelectionChangedCommand;
            if (cmd != null && cmd.CanExecute(SelectionChangedCommandParameter))
            {
                cmd.Execute(SelectionChangedCommandParameter);
            }
        }
    }

    public class MenuItem : Element
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MenuItem), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MenuItem), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(MenuItem), null);
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(MenuItem), null);

        public event EventHandler Clicked;

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public ImageSource IconImageSource { get { return (ImageSource)GetValue(IconImageSourceProperty); } set { SetValue(IconImageSourceProperty, value); } }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public FileImageSource Icon { get { return IconImageSource as FileImageSource; } set { IconImageSource = value; } }

        // The user's tap on the item.
        public void Activate()
        {
            ICommand cmd = Command;
            if (cmd != null && cmd.CanExecute(CommandParameter))
            {
                cmd.Execute(CommandParameter);
            }
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToolbarItem : MenuItem
    {
        public ToolbarItem()
        {
        }

        public ToolbarItem(string name, string icon, Action activated, ToolbarItemOrder order = ToolbarItemOrder.Default, int priority = 0)
        {
            Text = name;
            if (!string.IsNullOrEmpty(icon))
            {
                IconImageSource = ImageSource.FromFile(icon);
            }
            if (activated != null)
            {
                Clicked += (s, e) => activated();
            }
            Order = order;
            Priority = priority;
        }

        public ToolbarItemOrder Order { get; set; }
        public int Priority { get; set; }
    }
}
