/*
 * Implements MvvmLight's INavigationService on top of a Forms NavigationPage. Pages are registered
 * with Configure, and Initialize must be given the NavigationPage before any navigation call,
 * because _navigation is used without a null check. NavigateTo builds the page by reflection and
 * picks a constructor that fits the parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;

namespace ChordGame
{
    // Page keys (Locator) mapped to page types, pushed on the main NavigationPage.
    public class NavigationService : INavigationService
    {
        readonly Dictionary<string, Type> _pagesByKey = new Dictionary<string, Type>();

        NavigationPage _navigation;

        public string CurrentPageKey
        {
            get
            {
                var page = _navigation?.CurrentPage;
                // Reverse lookup by page type. It gives null when the type is not registered, and
                // if several keys share a type it gives one of them.
                return page == null ? null : _pagesByKey.FirstOrDefault(p => p.Value == page.GetType()).Key;
            }
        }

        public void Configure(string pageKey, Type pageType)
        {
            // Registering a key again replaces its page type.
            _pagesByKey[pageKey] = pageType;
        }

        public void Initialize(NavigationPage navigation)
        {
            _navigation = navigation;
        }

        public void GoBack()
        {
            // The pop is not awaited, so the call returns before the transition finishes.
            _navigation.PopAsync();
        }

        public Task PopToRoot()
        {
            return _navigation.PopToRootAsync();
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            Type pageType;
            if (!_pagesByKey.TryGetValue(pageKey, out pageType))
            {
                throw new ArgumentException($"No page with key {pageKey}", nameof(pageKey));
            }

            // An unknown key throws before any page is created.
            _navigation.PushAsync(CreatePage(pageType, parameter));
        }

        static Page CreatePage(Type pageType, object parameter)
        {
            var constructors = pageType.GetConstructors();
            // With no parameter, a public parameterless constructor is required. Otherwise the
            // first public one-argument constructor whose parameter type accepts the value is
            // used, so a GameType value can match a constructor taking GameType or taking object.
            var constructor = parameter == null
                ? constructors.FirstOrDefault(c => c.GetParameters().Length == 0)
                : constructors.FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(parameter));
            if (constructor == null)
            {
                throw new ArgumentException($"{pageType.Name} has no constructor for {parameter?.GetType().Name ?? "no parameter"}");
            }

            return (Page)constructor.Invoke(parameter == null ? new object[0] : new[] { parameter });
        }
    }
}
