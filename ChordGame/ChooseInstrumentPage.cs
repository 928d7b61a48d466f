/*
 * Shows an instrument picker: a title and two square buttons stacked and centred on a background
 * image. Tapping a button passes its Instrument value to the view model's SelectInstrumentCommand.
 * The constructor builds the controls before wiring their taps, and the page sends a
 * drawer-gesture message when it appears and disappears.
 */
using Xamarin.Forms;

namespace ChordGame
{
	public class ChooseInstrumentPage : BasePage
	{
		InstrumentButton pianoButton;
		InstrumentButton guitarButton;

		/// <summary>
		/// Read from BindingContext on each use; the as-cast yields null if the context is some
		/// other type.
		/// </summary>
		ChooseInstrumentViewModel ViewModel
		{
			get
			{
				return BindingContext as ChooseInstrumentViewModel;
			}
		}

		public ChooseInstrumentPage()
		{
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = App.Locator.ChooseInstrumentViewModel;

			// SetupEventHandlers subscribes to buttons that only SetupUserInterface creates, so
			// this order must stay.
			SetupUserInterface();
			SetupEventHandlers();
		}

		protected override void SetupUserInterface()
		{
			var backgroundLayout = BuildLayoutWithBackgroundImage("background_image.png");

			Content = backgroundLayout;

			var chooseInstrumentLabel = new Label
			{
				Text = AppResources.ChooseInstrumentLabel,
				TextColor = Color.White,
				FontSize = FontService.Instance.GetFontSize(1.3f),
				FontAttributes = FontAttributes.Bold,
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center
			};
			backgroundLayout.Children.Add(chooseInstrumentLabel, Constraint.Constant(0), Constraint.RelativeToParent(p => p.Height * 0.03f), Constraint.RelativeToParent(p => p.Width), Constraint.RelativeToParent(p => p.Height * 0.05f));

			pianoButton = new InstrumentButton(AppResources.PianoLabel, "piano_button_icon.png");
			pianoButton.AutomationId = "piano_button";

			// X centres the button by its own Width; each side is a quarter of parent height, so a
			// 1000-high layout gives 250 by 250 at y 220.
			backgroundLayout.Children.Add(
				pianoButton,
				Constraint.RelativeToParent((parent) => { return (parent.Width - pianoButton.Width) / 2; }),
				Constraint.RelativeToParent((parent) => { return parent.Height * 0.22f; }),
				Constraint.RelativeToParent((parent) => { return parent.Height * 0.25; }),
				Constraint.RelativeToParent((parent) => { return parent.Height * 0.25; })
			);
			// Re-runs the constraints once the measured width exists, so the centring sees the
			// real value.
			pianoButton.SizeChanged += (sender, e) =>
			{
				backgroundLayout.ForceLayout();
			};

			guitarButton = new InstrumentButton(AppResources.GuitarLabel, "guitar_button_icon.png");
			guitarButton.AutomationId = "guitar_button";

			// Sits below the piano button with a gap of a tenth of parent height: 220 + 250 + 100
			// puts it at y 570.
			backgroundLayout.Children.Add(
				guitarButton,
				Constraint.RelativeToParent((parent) => { return (parent.Width - guitarButton.Width) / 2; }),
				Constraint.RelativeToView(pianoButton, (parent, sibling) => { return sibling.Y + sibling.Height + parent.Height * 0.1f; }),
				Constraint.RelativeToParent((parent) => { return parent.Height * 0.25; }),
				Constraint.RelativeToParent((parent) => { return parent.Height * 0.25; })
			);
			guitarButton.SizeChanged += (sender, e) =>
			{
				backgroundLayout.ForceLayout();
			};
		}

		protected override void SetupEventHandlers()
		{
			pianoButton.Tap += (sender, e) =>
			{
				ViewModel.SelectInstrumentCommand.Execute(Instrument.Piano);
			};
			guitarButton.Tap += (sender, e) =>
			{
				ViewModel.SelectInstrumentCommand.Execute(Instrument.Guitar);
			};
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Sends false while this page shows; OnDisappearing sends true again.
			MessagingCenter.Send((object)this, "OnDrawerGestureStateChange", false);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			MessagingCenter.Send((object)this, "OnDrawerGestureStateChange", true);
		}
	}
}
