/*
 * Shows an icon, a title and a picker of localized notation samples, plus a guitar-tuning entry
 * when the current instrument is guitar. The constructor builds the picker labels, works out the
 * current notation's index, then builds the layout and attaches handlers itself. Changing the
 * picker reports the new index through the callback. Tapping the tuning entry opens the guitar
 * tuning library. Each App.GlobalChangesApplied event refreshes the tuning name and whether the
 * entry is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Zendelix.Services;
using ChordGame.Pages;
using Xamarin.Forms;

namespace ChordGame.iOS.Controls
{
	public class PickerContentView : BaseContentView
	{
        private ImageSource _iconSource;
        private Image _introIcon;
        private Label _titleLabel;
        private Picker _notationPicker;
        private MultiPickerEntry _guitarTuningEntry;
        private int _selectedNotationIndex;
        private readonly List<string> _notationValues;
        private readonly Action<int> _notationSelected;
        private readonly string _title;

        public PickerContentView(string title, Action<int> notationSelected, ImageSource iconSource = null)
        {
            // Populate notation values
            var localization = Container.Instance.Resolve<ILocalization>();
            // Each enum name e becomes the localized string for key "notation_" plus e in lower
            // case, then ": ", then a sample written in that notation.
            var notationValues =
                Enum.GetNames(typeof(Notation)).Select(e =>
                    localization.GetString("notation_" + e.ToLower()) + ": " +
                    NoteService.PrepareNotationExample((Notation)Enum.Parse(typeof(Notation), e))).ToList();
            // GetNames and GetValues list members in the same order, so picker index i matches the
            // i-th Notation value. The callback receives that index, not the enum.
            _selectedNotationIndex = Array.IndexOf(Enum.GetValues(typeof(Notation)), App.Notation);

            // IndexOf returns -1 when App.Notation is not a defined member, so the first item is
            // selected instead.
            if (_selectedNotationIndex < 0)
                _selectedNotationIndex = 0;

            _notationValues = notationValues.ToList();
			_notationSelected = notationSelected;
            _title = title;
			_iconSource = iconSource;

			// Both calls come after every field is assigned, because the layout code reads _title,
			// _iconSource, _notationValues and _selectedNotationIndex.
			SetupUserInterface();
            SetupEventHandlers();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

			_introIcon = new Image
			{
				Aspect = Aspect.AspectFit,
				Source = _iconSource
			};

			FirstContentLayout.Children.Add(_introIcon,
				Constraint.RelativeToParent(p => p.Width * 0.125),
				Constraint.RelativeToParent(p => p.Height * 0.125),
				Constraint.RelativeToParent(p => p.Width * 0.75),
				Constraint.RelativeToParent(p => p.Height * 0.75));
			_introIcon.SizeChanged += (sender, e) =>
			{
				FirstContentLayout.ForceLayout();
			};

            var wrapperLayout = new RelativeLayout { IsClippedToBounds = true };

		    _titleLabel = new Label
		    {
		        HorizontalTextAlignment = TextAlignment.Center,
		        VerticalTextAlignment = TextAlignment.Center,
		        FontSize = FontService.Instance.GetFontSize(1.3f),
		        TextColor = Color.White,
		        FontAttributes = FontAttributes.Bold,
		        Text = _title
		    };
            
		    // The title starts at 12.5% of the width and spans 75%. No height is given, so it
		    // sizes to its text.
		    wrapperLayout.Children.Add(_titleLabel, Constraint.RelativeToParent(p => p.Width*0.125),
		        Constraint.Constant(0),
		        Constraint.RelativeToParent(p => p.Width*0.75));
		    
		    _titleLabel.SizeChanged += (sender, e) =>
		    {
		        wrapperLayout.ForceLayout();
		    };

            _notationPicker = new Picker
            {
                Title = _title,
            };

            _notationValues?.ForEach(item => _notationPicker.Items.Add(item));
			// This is set before SetupEventHandlers attaches SelectedIndexChanged, so the initial
			// selection does not invoke the callback.
			_notationPicker.SelectedIndex = _selectedNotationIndex;

		    // The picker sits 30 below the title's bottom edge. For example, a title at Y 0 and 40
		    // tall puts the picker at 70, spanning the middle half of the width.
		    wrapperLayout.Children.Add(_notationPicker,
		        Constraint.RelativeToParent(layout => layout.Width*0.25),
		        Constraint.RelativeToView(_titleLabel, (layout, view) => view.Height+view.Y + 30),
		        Constraint.RelativeToParent(layout => layout.Width*0.5));

            _guitarTuningEntry = new MultiPickerEntry();
            _guitarTuningEntry.IsVisible = App.CurrentInstrument == Instrument.Guitar;

            wrapperLayout.Children.Add(_guitarTuningEntry,
                Constraint.RelativeToParent(layout => layout.Width * 0.25),
                Constraint.RelativeToView(_notationPicker, (layout, view) => view.Height + view.Y + 30),
                Constraint.RelativeToParent(layout => layout.Width * 0.5));
            
		    // In landscape the wrapper is centred vertically. A parent 600 tall and a wrapper 200
		    // tall give y 200. In portrait it stays at the top.
		    SecondContentLayout.Children.Add(wrapperLayout,
                Constraint.Constant(0),
		        Constraint.RelativeToParent(p => BasePage.IsLandscape ? (p.Height - wrapperLayout.Height)/2 : 0),
		        Constraint.RelativeToParent(p => p.Width));

	        // The landscape constraint reads wrapperLayout.Height, so the parent must re-run
	        // layout whenever the wrapper resizes.
	        wrapperLayout.SizeChanged += (sender, e) =>
			{
				SecondContentLayout.ForceLayout();
			};

			AdaptLayout();
		}

        protected override void SetupEventHandlers()
        {
            _notationPicker.SelectedIndexChanged += (sender, args) =>
            {
                _selectedNotationIndex = _notationPicker.SelectedIndex;
                _notationSelected?.Invoke(_selectedNotationIndex);
            };

            _guitarTuningEntry.SetTapCommand(
                new Command(() => { SimpleIoc.Default.GetInstance<INavigationService>().NavigateTo(nameof(UserLibrariesPage), UserLibraryType.GuitarTunings); }));

            // The entry's text is set only when this event fires. Visibility is rechecked here
            // too, so an instrument change made elsewhere shows or hides the entry.
            App.GlobalChangesApplied +=
                (sender, args) =>
                {
                    var tuning = App.GuitarTuningLibrary.SelectedLibrary;
                    _guitarTuningEntry.SetEntryValue(tuning.Name);
                    _guitarTuningEntry.IsVisible = App.CurrentInstrument == Instrument.Guitar;
                };
        }
    }
}
