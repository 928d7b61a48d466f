/*
 * Assigning App.CurrentInstrument stores the choice and raises App.GlobalChangesApplied before the
 * tap is tracked and the page goes back.
 */
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using Zendelix.Helper;

namespace ChordGame
{
    // ChooseInstrumentPage: the tapped instrument becomes the answer instrument, then the page closes.
    public class ChooseInstrumentViewModel : BaseViewModel
    {
        Command _selectInstrumentCommand;

        public ChooseInstrumentViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public Command SelectInstrumentCommand => _selectInstrumentCommand ?? (_selectInstrumentCommand = new Command(ExecuteSelectInstrumentCommand));

        void ExecuteSelectInstrumentCommand(object instrument)
        {
            // The command parameter must be a boxed Instrument, or the cast throws.
            App.CurrentInstrument = (Instrument)instrument;
            Analytics.TrackEvent(typeof(ChooseInstrumentPage).FullName, App.CurrentInstrument.ToString(), null, null);
            NavigationService.GoBack();
        }
    }
}
