// Stand-in for GalaSoft.MvvmLight.Views: the navigation service interface that the app's NavigationService implements.
namespace GalaSoft.MvvmLight.Views
{
    public interface INavigationService
    {
        string CurrentPageKey { get; }

        void GoBack();

        void NavigateTo(string pageKey);

        void NavigateTo(string pageKey, object parameter);
    }
}
