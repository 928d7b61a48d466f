/*
 * Lets the user pick piano or guitar. SetupUserInterface puts a bold heading in the header area
 * and one InstrumentButton in each content area, and SetupBindings connects their taps. A
 * selection is written to App.CurrentInstrument, logged to analytics, used to set both buttons'
 * highlight and then reported through the optional callback given to the constructor.
 */
using ChordGame.Controls;
using Zendelix.Helper;
using System;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Views;

namespace ChordGame.iOS.Controls
{
    public class ChooseInstrumentView : BaseContentView
    {
		private InstrumentButton _pianoButton;
        private InstrumentButton _guitarButton;
        private Action _onInstrumentSelected;

        public ChooseInstrumentView(Action onInstrumentSelected = null)
		{
            _onInstrumentSelected = onInstrumentSelected;
		}

		protected override void SetupUserInterface()
		{
			base.SetupUserInterface();

            var introLabel = new Label
            {
                Text = AppResources.ChooseInstrumentLabel,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.3f),
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            HeaderLayout.Children.Add(introLabel, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width), null);
            
            _pianoButton = new InstrumentButton(AppResources.PianoLabel, "piano_button_icon.png");
            _pianoButton.AutomationId = "piano_button";

            // The button is inset by 12.5% on each side and fills 75%. For example, a parent 400
            // wide and 200 tall gives x 50, y 25, width 300 and height 150.
            FirstContentLayout.Children.Add(_pianoButton,
				Constraint.RelativeToParent(p => p.Width * 0.125),
				Constraint.RelativeToParent(p => p.Height * 0.125),
				Constraint.RelativeToParent(p => p.Width * 0.75),
				Constraint.RelativeToParent(p => p.Height * 0.75));
			// Forcing a layout when the button's size changes makes the parent recompute its
			// relative constraints.
			_pianoButton.SizeChanged += (sender, e) =>
			{
                FirstContentLayout.ForceLayout();
			};

            _guitarButton = new InstrumentButton(AppResources.GuitarLabel, "guitar_button_icon.png");
            _guitarButton.AutomationId = "guitar_button";

            SecondContentLayout.Children.Add(_guitarButton,
                Constraint.RelativeToParent(p => p.Width * 0.125),
                Constraint.RelativeToParent(p => p.Height * 0.125),
                Constraint.RelativeToParent(p => p.Width * 0.75),
                Constraint.RelativeToParent(p => p.Height * 0.75));
            _guitarButton.SizeChanged += (sender, e) =>
            {
                SecondContentLayout.ForceLayout();
            };

            AdaptLayout();
        }
        
        /// <summary>
        /// The tap handlers use the buttons created in SetupUserInterface, so that method must run
        /// before this one or the buttons are still null.
        /// </summary>
        protected override void SetupBindings()
        {
			_pianoButton.Tap += (sender, args) =>
			{
				SelectInstrument(Instrument.Piano);
			};

            _guitarButton.Tap += (sender, args) =>
            {
                SelectInstrument(Instrument.Guitar);
			};
		}

		private void SelectInstrument(Instrument instrument)
		{
            App.CurrentInstrument = instrument;

            // The event is named after ChooseInstrumentPage, not after this view.
            Analytics.TrackEvent(typeof(ChooseInstrumentPage).FullName, App.CurrentInstrument.ToString(), null, null);
		    // Both flags are compared with the same stored value, so exactly one button stays
		    // highlighted.
		    _guitarButton.IsSelected = App.CurrentInstrument == Instrument.Guitar;
            _pianoButton.IsSelected = App.CurrentInstrument == Instrument.Piano;

            // The callback is optional. With null, the selection is only stored and logged.
            _onInstrumentSelected?.Invoke();
        }
	}
}
