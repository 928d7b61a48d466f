// Stand-in for Xamarin.Forms: pages with their lifecycle, navigation (stack, modal), tabs, and Application.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        void InsertPageBefore(Page page, Page before);
        void RemovePage(Page page);
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page)
        {
            Page = page;
        }

        public Page Page { get; }
    }

    // What DisplayAlert sent; a listener may answer through SetResult, otherwise it is cancelled.
    public class AlertArguments
    {
        public AlertArguments(string title, string message, string accept, string cancel)
        {
            Title = title;
            Message = message;
            Accept = accept;
            Cancel = cancel;
        }

        public string Title { get; }
        public string Message { get; }
        public string Accept { get; }
        public string Cancel { get; }
        public object Result { get; private set; }

        public void SetResult(object result)
        {
            Result = result;
        }
    }

    internal sealed class NavigationProxy : INavigation
    {
        private readonly VisualElement _owner;

        public NavigationProxy(VisualElement owner)
        {
            _owner = owner;
        }

        private NavigationPage NavPage
        {
            get
            {
                for (Element e = _owner; e != null; e = e.Parent)
                {
                    if (e is NavigationPage nav)
                    {
                        return nav;
                    }
                }
                var container = _owner as IPageContainer;
                return container?.CurrentPage is NavigationPage inner ? inner : null;
            }
        }

        public IReadOnlyList<Page> NavigationStack
        {
            get { return NavPage?.Stack.ToList() ?? new List<Page>(); }
        }

        public Task PushAsync(Page page) { return PushAsync(page, true); }
        public Task<Page> PopAsync() { return PopAsync(true); }
        public Task PopToRootAsync() { return PopToRootAsync(true); }
        public Task PushModalAsync(Page page) { return PushModalAsync(page, true); }
        public Task<Page> PopModalAsync() { return PopModalAsync(true); }

        public Task PushAsync(Page page, bool animated)
        {
            NavigationPage nav = NavPage;
            return nav != null ? nav.PushAsync(page, animated) : PushModalAsync(page, animated);
        }

        public Task<Page> PopAsync(bool animated)
        {
            NavigationPage nav = NavPage;
            return nav != null ? nav.PopAsync(animated) : PopModalAsync(animated);
        }

        public Task PopToRootAsync(bool animated)
        {
            return NavPage?.PopToRootAsync(animated) ?? Task.CompletedTask;
        }

        public Task PushModalAsync(Page page, bool animated)
        {
            Application.Current.PushModal(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync(bool animated)
        {
            return Task.FromResult(Application.Current.PopModal());
        }

        public void InsertPageBefore(Page page, Page before)
        {
            NavPage?.InsertPageBefore(page, before);
        }

        public void RemovePage(Page page)
        {
            NavPage?.RemovePage(page);
        }
    }

    public interface IPageContainer
    {
        Page CurrentPage { get; }
    }

    public class Page : VisualElement
    {
        public const string AlertSignalName = "Xamarin.SendAlert";

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), null);
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(Page), null);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Page), false);

        private static readonly List<AlertArguments> _alerts = new List<AlertArguments>();
        private ElementCollection<ToolbarItem> _toolbarItems;

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public ImageSource IconImageSource { get { return (ImageSource)GetValue(IconImageSourceProperty); } set { SetValue(IconImageSourceProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public bool IsBusy { get { return (bool)GetValue(IsBusyProperty); } set { SetValue(IsBusyProperty, value); } }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public FileImageSource Icon { get { return IconImageSource as FileImageSource; } set { IconImageSource = value; } }

        public IList<ToolbarItem> ToolbarItems
        {
            get { return _toolbarItems ?? (_toolbarItems = new ElementCollection<ToolbarItem>(this)); }
        }

        // True between SendAppearing and SendDisappearing: the page is on screen.
        public bool IsShown { get; private set; }

        // Every alert and action sheet shown, in order.
        public static IReadOnlyList<AlertArguments> DisplayedAlerts
        {
            get { lock (_alerts) { return _alerts.ToList(); } }
        }

        internal virtual IEnumerable<Page> ShownChildren
        {
            get { return Enumerable.Empty<Page>(); }
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return DisplayAlert(title, message, null, cancel);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            var args = new AlertArguments(title, message, accept, cancel);
            Show(args, AlertSignalName);
            // The task is already complete when it is returned. Only an answer that a
            // MessagingCenter subscriber gives during Send counts, and any result other than true
            // gives false. In Xamarin.Forms the task stays pending until the alert is answered.
            return Task.FromResult(args.Result is bool b && b);
        }

        private void Show(AlertArguments args, string signal)
        {
            lock (_alerts)
            {
                _alerts.Add(args);
            }
            MessagingCenter.Send(this, signal, args);
        }

        public void SendAppearing()
        {
            if (IsShown)
            {
                return;
            }
            IsShown = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            Application.Current?.OnPageAppearing(this);
            foreach (Page child in ShownChildren.ToList())
            {
                child.SendAppearing();
            }
        }

        public void SendDisappearing()
        {
            if (!IsShown)
            {
                return;
            }
            foreach (Page child in ShownChildren.ToList())
            {
                child.SendDisappearing();
            }
            IsShown = false;
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
            Application.Current?.OnPageDisappearing(this);
        }

        public bool SendBackButtonPressed()
        {
            return OnBackButtonPressed();
        }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        protected virtual bool OnBackButtonPressed()
        {
            foreach (Page child in ShownChildren)
            {
                if (child.SendBackButtonPressed())
                {
                    return true;
                }
            }
            return false;
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) => ((Element)b).ReplaceChild((Element)o, (Element)n));

        public View Content { get { return (View)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
    }

    public class NavigationPage : Page, IPageContainer
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);

        private readonly List<Page> _stack = new List<Page>();

        public NavigationPage(Page root)
        {
            PushAsync(root);
        }

        public event EventHandler<NavigationEventArgs> Pushed;
        public event EventHandler<NavigationEventArgs> Popped;
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        public Color BarBackgroundColor { get { return (Color)GetValue(BarBackgroundColorProperty); } set { SetValue(BarBackgroundColorProperty, value); } }
        public Color BarTextColor { get { return (Color)GetValue(BarTextColorProperty); } set { SetValue(BarTextColorProperty, value); } }
        public Page CurrentPage { get { return _stack.LastOrDefault(); } }
        public Page RootPage { get { return _stack.FirstOrDefault(); } }

        internal IReadOnlyList<Page> Stack { get { return _stack; } }

        internal override IEnumerable<Page> ShownChildren
        {
            get { return CurrentPage == null ? Enumerable.Empty<Page>() : new[] { CurrentPage }; }
        }

        public static void SetHasNavigationBar(BindableObject page, bool value) { page.SetValue(HasNavigationBarProperty, value); }
        public static void SetHasBackButton(Page page, bool value) { page.SetValue(HasBackButtonProperty, value); }

        public Task PushAsync(Page page, bool animated = true)
        {
            if (_stack.Contains(page))
            {
                throw new InvalidOperationException("Page must not already be in the stack");
            }
            Page previous = CurrentPage;
            _stack.Add(page);
            AddLogicalChild(page);
            if (IsShown)
            {
                previous?.SendDisappearing();
                page.SendAppearing();
            }
            Pushed?.Invoke(this, new NavigationEventArgs(page));
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync(bool animated = true)
        {
            if (_stack.Count <= 1)
            {
                return Task.FromResult<Page>(null);
            }
            Page page = CurrentPage;
            page.SendDisappearing();
            _stack.Remove(page);
            RemoveLogicalChild(page);
            if (IsShown)
            {
                CurrentPage.SendAppearing();
            }
            Popped?.Invoke(this, new NavigationEventArgs(page));
            return Task.FromResult(page);
        }

        public Task PopToRootAsync(bool animated = true)
        {
            if (_stack.Count <= 1)
            {
                return Task.CompletedTask;
            }
            CurrentPage.SendDisappearing();
            foreach (Page page in _stack.Skip(1).ToList())
            {
                _stack.Remove(page);
                RemoveLogicalChild(page);
            }
            if (IsShown)
            {
                RootPage.SendAppearing();
            }
            PoppedToRoot?.Invoke(this, new NavigationEventArgs(RootPage));
            return Task.CompletedTask;
        }

        internal void InsertPageBefore(Page page, Page before)
        {
            // This stub does not check whether the page is already in the stack. If before is not
            // in the stack, IndexOf gives -1 and Insert throws ArgumentOutOfRangeException.
            // Xamarin.Forms throws ArgumentException in both cases.
            _stack.Insert(_stack.IndexOf(before), page);
            AddLogicalChild(page);
        }

        internal void RemovePage(Page page)
        {
            // In this stub, removing the only page is a silent no-op, because PopAsync returns
            // null when the stack has one page. A page that is not in the stack is also ignored.
            // Xamarin.Forms throws InvalidOperationException for the first case and
            // ArgumentException for the second.
            if (page == CurrentPage)
            {
                PopAsync();
                return;
            }
            if (_stack.Remove(page))
            {
                RemoveLogicalChild(page);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed())
            {
                return true;
            }
            if (_stack.Count > 1)
            {
                PopAsync();
                return true;
            }
            return false;
        }
    }

    [ContentProperty("Children")]
    public abstract class MultiPage<T> : Page, IPageContainer where T : Page
    {
        private readonly ElementCollection<T> _children;
        private T _current;

        protected MultiPage()
        {
            _children = new PageCollection(this);
        }

        private sealed class PageCollection : ElementCollection<T>
        {
            private readonly MultiPage<T> _page;

            public PageCollection(MultiPage<T> page) : base(page)
            {
                _page = page;
            }

            protected override void InsertItem(int index, T item)
            {
                base.InsertItem(index, item);
                if (_page.CurrentPage == null)
                {
                    _page.CurrentPage = item;
                }
            }

            protected override void RemoveItem(int index)
            {
                T item = this[index];
                base.RemoveItem(index);
                if (_page.CurrentPage == item)
                {
                    _page.CurrentPage = Count > 0 ? this[Math.Min(index, Count - 1)] : null;
                }
            }
        }

        public event EventHandler CurrentPageChanged;

        public IList<T> Children { get { return _children; } }

        public T CurrentPage
        {
            get { return _current; }
            set
            {
                if (_current == value)
                {
                    return;
                }
                T old = _current;
                _current = value;
                if (IsShown)
                {
                    old?.SendDisappearing();
                    value?.SendAppearing();
                }
                OnPropertyChanged();
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        Page IPageContainer.CurrentPage { get { return _current; } }

        internal override IEnumerable<Page> ShownChildren
        {
            get { return _current == null ? Enumerable.Empty<Page>() : new Page[] { _current }; }
        }
    }

    public class TabbedPage : MultiPage<Page>
    {
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);

        public Color BarBackgroundColor { get { return (Color)GetValue(BarBackgroundColorProperty); } set { SetValue(BarBackgroundColorProperty, value); } }
        public Color BarTextColor { get { return (Color)GetValue(BarTextColorProperty); } set { SetValue(BarTextColorProperty, value); } }
    }

    public class Application : Element
    {
        private static Application _current;
        private readonly List<Page> _modals = new List<Page>();
        private Page _mainPage;
        private ResourceDictionary _resources;

        public Application()
        {
            Current = this;
        }

        public event EventHandler<Page> PageAppearing;
        public event EventHandler<Page> PageDisappearing;
        public event EventHandler<Page> ModalPushed;
        public event EventHandler<Page> ModalPopped;

        public static Application Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public ResourceDictionary Resources
        {
            get { return _resources ?? (_resources = new ResourceDictionary()); }
            set { _resources = value; }
        }

        // True once the platform has shown the application (LoadApplication).
        public bool IsShown { get; private set; }

        public Page MainPage
        {
            get { return _mainPage; }
            set
            {
                if (_mainPage == value)
                {
                    return;
                }
                Page old = _mainPage;
                if (_modals.Count == 0)
                {
                    old?.SendDisappearing();
                }
                ReplaceChild(old, value);
                _mainPage = value;
                OnPropertyChanged();
                if (IsShown && _modals.Count == 0)
                {
                    value?.SendAppearing();
                }
            }
        }

        // The page on top: the last modal page or MainPage.
        public Page VisiblePage
        {
            get { return _modals.Count > 0 ? _modals[_modals.Count - 1] : _mainPage; }
        }

        public void SendStart()
        {
            OnStart();
        }

        public void SendSleep()
        {
            OnSleep();
        }

        public void SendResume()
        {
            OnResume();
        }

        // The platform shows the application: the visible page appears.
        public void Show()
        {
            IsShown = true;
            VisiblePage?.SendAppearing();
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnSleep()
        {
        }

        protected virtual void OnResume()
        {
        }

        internal void OnPageAppearing(Page page)
        {
            PageAppearing?.Invoke(this, page);
        }

        internal void OnPageDisappearing(Page page)
        {
            PageDisappearing?.Invoke(this, page);
        }

        internal void PushModal(Page page)
        {
            Page previous = VisiblePage;
            _modals.Add(page);
            AddLogicalChild(page);
            if (IsShown)
            {
                previous?.SendDisappearing();
                page.SendAppearing();
            }
            ModalPushed?.Invoke(this, page);
        }

        internal Page PopModal()
        {
            if (_modals.Count == 0)
            {
                return null;
            }
            Page page = _modals[_modals.Count - 1];
            page.SendDisappearing();
            _modals.RemoveAt(_modals.Count - 1);
            RemoveLogicalChild(page);
            if (IsShown)
            {
                VisiblePage?.SendAppearing();
            }
            ModalPopped?.Invoke(this, page);
            return page;
        }
    }
}
