// Stand-in for Xamarin.Forms: Element tree (parents, children, inherited BindingContext, names), VisualElement and View.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(Element element)
        {
            Element = element;
        }

        public Element Element { get; }
    }

    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused)
        {
            VisualElement = visualElement;
            IsFocused = isFocused;
        }

        public VisualElement VisualElement { get; }
        public bool IsFocused { get; }
    }

    public class ResourceDictionary : Dictionary<string, object>
    {
        public ICollection<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();

        public bool TryFind(string key, out object value)
        {
            if (TryGetValue(key, out value))
            {
                return true;
            }
            foreach (ResourceDictionary merged in MergedDictionaries)
            {
                if (merged.TryFind(key, out value))
                {
                    return true;
                }
            }
            return false;
        }
    }

    // A child list that sets and clears the Parent of what it holds.
    public class ElementCollection<T> : Collection<T> where T : Element
    {
        private readonly Element _owner;

        public ElementCollection(Element owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _owner.AddLogicalChild(item);
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            _owner.RemoveLogicalChild(old);
            _owner.AddLogicalChild(item);
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            _owner.RemoveLogicalChild(old);
        }

        protected override void ClearItems()
        {
            var old = this.ToList();
            base.ClearItems();
            foreach (T item in old)
            {
                _owner.RemoveLogicalChild(item);
            }
        }

        internal void Move(int from, int to)
        {
            T item = this[from];
            Items.RemoveAt(from);
            Items.Insert(to, item);
        }
    }

    public class Element : BindableObject
    {
        private readonly List<Element> _logicalChildren = new List<Element>();
        private Element _parent;
        private Dictionary<string, object> _names;

        public event EventHandler<ElementEventArgs> ChildAdded;
        public event EventHandler<ElementEventArgs> ChildRemoved;
        public event EventHandler<ElementEventArgs> DescendantAdded;
        public event EventHandler<ElementEventArgs> DescendantRemoved;

        public string AutomationId { get; set; }
        public string StyleId { get; set; }

        public Element Parent
        {
            get { return _parent; }
            set
            {
                if (_parent == value)
                {
                    return;
                }
                _parent = value;
                if (value != null)
                {
                    SetInheritedBindingContext(this, value.BindingContext);
                }
                OnParentSet();
                OnPropertyChanged(nameof(Parent));
            }
        }

        public IEnumerable<Element> LogicalChildren
        {
            get { return _logicalChildren; }
        }

        public IEnumerable<Element> Descendants()
        {
            foreach (Element child in _logicalChildren.ToList())
            {
                yield return child;
                foreach (Element d in child.Descendants())
                {
                    yield return d;
                }
            }
        }

        public object FindByName(string name)
        {
            for (Element e = this; e != null; e = e._parent)
            {
                object found;
                if (e._names != null && e._names.TryGetValue(name, out found))
                {
                    return found;
                }
            }
            return null;
        }

        internal void RegisterName(string name, object value)
        {
            if (_names == null)
            {
                _names = new Dictionary<string, object>();
            }
            _names[name] = value;
        }

        internal void AddLogicalChild(Element child)
        {
            if (child == null)
            {
                return;
            }
            _logicalChildren.Add(child);
            child.Parent = this;
            OnChildAdded(child);
        }

        internal void ReplaceChild(Element oldChild, Element newChild)
        {
            RemoveLogicalChild(oldChild);
            AddLogicalChild(newChild);
        }

        internal void RemoveLogicalChild(Element child)
        {
            if (child == null || !_logicalChildren.Remove(child))
            {
                return;
            }
            if (child.Parent == this)
            {
                child.Parent = null;
            }
            OnChildRemoved(child);
        }

        protected virtual void OnChildAdded(Element child)
        {
            ChildAdded?.Invoke(this, new ElementEventArgs(child));
            for (Element e = this; e != null; e = e._parent)
            {
                e.DescendantAdded?.Invoke(e, new ElementEventArgs(child));
                foreach (Element d in child.Descendants())
                {
                    e.DescendantAdded?.Invoke(e, new ElementEventArgs(d));
                }
            }
        }

        /// <summary>
        /// DescendantRemoved is raised here only for the removed child, not for its own
        /// descendants, unlike OnChildAdded above. Xamarin.Forms raises it for the child and for
        /// each of its descendants.
        /// </summary>
        protected virtual void OnChildRemoved(Element child)
        {
            ChildRemoved?.Invoke(this, new ElementEventArgs(child));
            for (Element e = this; e != null; e = e._parent)
            {
                e.DescendantRemoved?.Invoke(e, new ElementEventArgs(child));
            }
        }

        protected virtual void OnParentSet()
        {
        }

        protected override void OnBindingContextChanged()
        {
            foreach (Element child in _logicalChildren.ToList())
            {
                SetInheritedBindingContext(child, BindingContext);
            }
            base.OnBindingContextChanged();
        }
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            return (T)element.FindByName(name);
        }
    }

    public class VisualElement : Element
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1.0);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1.0);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1.0);
        public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create(nameof(InputTransparent), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty ScaleProperty = BindableProperty.Create(nameof(Scale), typeof(double), typeof(VisualElement), 1.0);
        public static readonly BindableProperty RotationProperty = BindableProperty.Create(nameof(Rotation), typeof(double), typeof(VisualElement), 0.0);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0.0);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0.0);
        public static readonly BindableProperty AnchorXProperty = BindableProperty.Create(nameof(AnchorX), typeof(double), typeof(VisualElement), 0.5);
        public static readonly BindableProperty AnchorYProperty = BindableProperty.Create(nameof(AnchorY), typeof(double), typeof(VisualElement), 0.5);
        public static readonly BindableProperty IsFocusedProperty = BindableProperty.Create(nameof(IsFocused), typeof(bool), typeof(VisualElement), false);

        private Rectangle _bounds = new Rectangle(0, 0, -1, -1);
        private ResourceDictionary _resources;

        public event EventHandler SizeChanged;
        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;

        public Color BackgroundColor { get { return (Color)GetValue(BackgroundColorProperty); } set { SetValue(BackgroundColorProperty, value); } }
        public bool IsVisible { get { return (bool)GetValue(IsVisibleProperty); } set { SetValue(IsVisibleProperty, value); } }
        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public double WidthRequest { get { return (double)GetValue(WidthRequestProperty); } set { SetValue(WidthRequestProperty, value); } }
        public double HeightRequest { get { return (double)GetValue(HeightRequestProperty); } set { SetValue(HeightRequestProperty, value); } }
        public bool InputTransparent { get { return (bool)GetValue(InputTransparentProperty); } set { SetValue(InputTransparentProperty, value); } }
        public double Scale { get { return (double)GetValue(ScaleProperty); } set { SetValue(ScaleProperty, value); } }
        public double Rotation { get { return (double)GetValue(RotationProperty); } set { SetValue(RotationProperty, value); } }
        public double TranslationX { get { return (double)GetValue(TranslationXProperty); } set { SetValue(TranslationXProperty, value); } }
        public double TranslationY { get { return (double)GetValue(TranslationYProperty); } set { SetValue(TranslationYProperty, value); } }
        public double AnchorX { get { return (double)GetValue(AnchorXProperty); } set { SetValue(AnchorXProperty, value); } }
        public double AnchorY { get { return (double)GetValue(AnchorYProperty); } set { SetValue(AnchorYProperty, value); } }
        public bool IsFocused { get { return (bool)GetValue(IsFocusedProperty); } }

        public double X { get { return _bounds.X; } }
        public double Y { get { return _bounds.Y; } }
        public double Width { get { return _bounds.Width; } }
        public double Height { get { return _bounds.Height; } }
        public Rectangle Bounds { get { return _bounds; } }

        public ResourceDictionary Resources
        {
            get { return _resources ?? (_resources = new ResourceDictionary()); }
            set { _resources = value; }
        }

        public INavigation Navigation
        {
            get { return new NavigationProxy(this); }
        }

        // The renderer's place: the size the platform gives the element.
        public void Layout(Rectangle bounds)
        {
            bool sizeChanged = bounds.Width != _bounds.Width || bounds.Height != _bounds.Height;
            _bounds = bounds;
            OnPropertyChanged(nameof(X));
            OnPropertyChanged(nameof(Y));
            if (sizeChanged)
            {
                OnPropertyChanged(nameof(Width));
                OnPropertyChanged(nameof(Height));
                OnSizeAllocated(bounds.Width, bounds.Height);
                SizeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected virtual void OnSizeAllocated(double width, double height)
        {
        }

        // Without a renderer to ask, an element measures as its size requests.
        public SizeRequest Measure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(Math.Max(WidthRequest, 0), Math.Max(HeightRequest, 0)));
        }

        /// <summary>
        /// Marks the element focused and returns true every time in this stub. Xamarin.Forms
        /// instead asks the platform renderer through FocusChangeRequested, and returns false when
        /// no renderer handles the request.
        /// </summary>
        public bool Focus()
        {
            SetFocused(true);
            return true;
        }

        // Focus change as the platform reports it.
        public void SetFocused(bool value)
        {
            if (IsFocused == value)
            {
                return;
            }
            SetValue(IsFocusedProperty, value);
            (value ? Focused : Unfocused)?.Invoke(this, new FocusEventArgs(this, value));
        }

        internal bool TryFindResource(string key, out object value)
        {
            for (Element e = this; e != null; e = e.Parent)
            {
                var ve = e as VisualElement;
                if (ve != null && ve._resources != null && ve._resources.TryFind(key, out value))
                {
                    return true;
                }
            }
            value = null;
            return Application.Current != null && Application.Current.Resources.TryFind(key, out value);
        }
    }

    public class View : VisualElement
    {
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));

        private ElementCollection<GestureRecognizer> _gestureRecognizers;

        public LayoutOptions HorizontalOptions { get { return (LayoutOptions)GetValue(HorizontalOptionsProperty); } set { SetValue(HorizontalOptionsProperty, value); } }
        public LayoutOptions VerticalOptions { get { return (LayoutOptions)GetValue(VerticalOptionsProperty); } set { SetValue(VerticalOptionsProperty, value); } }
        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }

        public IList<GestureRecognizer> GestureRecognizers
        {
            get { return _gestureRecognizers ?? (_gestureRecognizers = new ElementCollection<GestureRecognizer>(this)); }
        }
    }

    // Animations complete at once: the final value is set and the task is done.
    public static class ViewExtensions
    {
        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null)
        {
            view.Scale = scale;
            return Task.FromResult(true);
        }

        public static Task<bool> LayoutTo(this VisualElement view, Rectangle bounds, uint length = 250, Easing easing = null)
        {
            view.Layout(bounds);
            return Task.FromResult(true);
        }
    }
}
