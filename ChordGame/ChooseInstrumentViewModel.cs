using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using Zendelix.Helper;

namespace ChordGame
{
    // ChooseInstrumentPage: the tapped instrument becomes the answer instrument, then the page closes.
    public class ChooseInstrumentViewModel : BaseViewModel
    {
        Command _loginCommand;

        public ChooseInstrumentViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public Command LoginCommand => _loginCommand ?? (_loginCommand = new Command(ExecuteLoginCommand));

        void ExecuteLoginCommand(object instrument)
        {
            App.CurrentInstrument = (Instrument)instrument;
            Analytics.TrackEvent(typeof(ChooseInstrumentPage).FullName, App.CurrentInstrument.ToString(), null, null);
            NavigationService.GoBack();
        }
    }
}
