/*
 * Builds the sing-or-play game menu as one guess-note group with two entries, one opening the
 * treble-and-bass game and one opening the practice settings. Both entries pass through
 * CheckMicrophoneAndExecute, so they navigate only after microphone permission is granted and the
 * device supports the player's required sample rate.
 */
using System.Linq;
using Android.App;
using GalaSoft.MvvmLight.Views;
using Plugin.Permissions.Abstractions;
using Zendelix.Extensions;
using Zendelix.Helper;
using Zendelix.Services;

namespace ChordGame.ViewModels
{
    public class GameSelectSingOrPlayViewModel : GameSelectBaseViewModel
    {
        public GameSelectSingOrPlayViewModel(INavigationService navigationService) : base(navigationService)
        {
            Title = AppResources.SingOrPlayLabel;
        }

        protected override void CreateItems()
        {
            // The list is cleared first, so rebuilding the menu does not duplicate the entries.
            _items.Clear();

		    _items.Add(
		        new GameGroup(AppResources.GuessNoteLabel,
			        CreateNewItem(AppResources.TrebleAndBassLabel, "guessNoteTrebleAndBassGameButton",
                        () => { CheckMicrophoneAndExecute(() => {
		                    _navigationService.NavigateTo("GuessNoteGamePage", GameType.SingOrPlayTrebleAndBass);
                        }); }), 
                    CreateNewItem(AppResources.PracticeLabel, "guessNotePracticeGameButton",
                        () => { CheckMicrophoneAndExecute(() => { 
		                    _navigationService.NavigateTo("GuessNoteSettingsPage", GameType.SingOrPlayPractice);
                        }); })));

		    base.CreateItems();
        }

	    /// <summary>
	    /// Only the first returned permission status is checked. If it is granted but the required
	    /// sample rate is unsupported, the event is tracked and an alert is shown instead of
	    /// running the action. If it is not granted, a toast asks for the microphone to be enabled.
	    /// </summary>
	    async void CheckMicrophoneAndExecute(System.Action action)
        {
            var permissionStatus = await CheckAndTryToEnablePermissions(Plugin.Permissions.Abstractions.Permission.Microphone);
            if (permissionStatus.First() == PermissionStatus.Granted)
            {
                if (Player.SupportsRequiredSampleRate())
                {
                    action.Invoke();
                }
                else
                {
                    Analytics.TrackEvent(this, "device_not_supported");
                    Container.Instance.Resolve<Workspace>()
                        .ShowAlert("", Container.Instance.Resolve<ILocalization>().GetString("device_not_supported_message"));
                }
            }
            else
            {
                Container.Instance.Resolve<Workspace>().ShowToast("YouHaveToEnableMicLabel", 2000, true);
            }
        }
    }
}
