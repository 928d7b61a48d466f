/*
 * The base for view models. It raises PropertyChanged and resolves services from the Zendelix
 * container. It uses the SimpleIoc navigation service when none was injected. It also offers a
 * gate for Pro features and a helper that asks for a permission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ChordGame.Services;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Zendelix.Services;

namespace ChordGame
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        readonly INavigationService _navigationService;

        string _title;

        public BaseViewModel()
        {
        }

        public BaseViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An injected service wins; otherwise the service is looked up on every access.
        /// </summary>
        public INavigationService NavigationService => _navigationService ?? SimpleIoc.Default.GetInstance<INavigationService>();

        public INavigation Navigation { get; set; }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        public ILocalization Localization => Resolve<ILocalization>();

        public Workspace Workspace => Resolve<Workspace>();

        public ServiceClient ServiceClient => Resolve<ServiceClient>();

        public T Resolve<T>()
        {
            return Zendelix.Services.Container.Instance.Resolve<T>();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            // The lambda must be a member access: () => Title raises the event for "Title", and
            // any other body makes the cast throw.
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        // True when the user may use a Pro feature; otherwise opens the Pro page and answers false.
        public bool CheckRedirectIfLite()
        {
            if (Resolve<PaymentService>().HasSubscription())
            {
                return true;
            }

            NavigationService.NavigateTo(Locator.ProAccountPage);
            return false;
        }

        public async Task<IEnumerable<PermissionStatus>> CheckAndTryToEnablePermissions(Permission permission)
        {
            // An already granted permission returns its single status without prompting; otherwise
            // the user is asked and the statuses from that request are returned.
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            if (status == PermissionStatus.Granted)
            {
                return new[] { status };
            }

            var results = await CrossPermissions.Current.RequestPermissionsAsync(permission);
            return results.Values;
        }
    }
}
