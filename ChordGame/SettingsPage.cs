/*
 * Builds a settings screen with pickers for instrument, language, notation, note selector mode and
 * transposition, plus a guitar tuning entry and a version label. The constructor sets the view
 * model first, builds the controls once, fills the pickers with SetupSettings and only then
 * attaches the change handlers, so the initial fill writes nothing back. Each handler turns the
 * picker's selected index into an enum value, language code, mode or transposition key and stores
 * it on App. A language change detaches the handlers, clears and refills the pickers with the new
 * labels, and reattaches the handlers. SettingsViewModel supplies the option lists, and their
 * order must match the index mapping done in the handlers.
 */
using System;
using System.Collections.Generic;

using ChordGame.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Zendelix.Extensions;
using Zendelix.Services;
using Zendelix.Graphics;
using System.Linq;
using Zendelix.Helpers;
using ChordGame.Services;
using ChordGame.Models;

namespace ChordGame
{
    public class SettingsPage : BasePage
    {
        Label instrumentLabel;
        Label languageLabel;
        Label notationLabel;
        Label _guitarTuningLabel;
        Label labelNoteSelectorMode;

        Picker pickerInstrument;
        Picker pickerLanguage;
        Picker pickerNotation;
        Picker pickerNoteSelectorMode;

        Label versionLabel;

        Picker transpositionPicker;
        Label transpositionLabel;

        MultiPickerEntry _guitarTuningEntry;

        /// <summary>
        /// Returns null when the BindingContext is not a SettingsViewModel.
        /// </summary>
        SettingsViewModel ViewModel => BindingContext as SettingsViewModel;

        public SettingsPage()
        {
            // Must come before SetupUserInterface, which reads ViewModel.ChooseTuningCommand.
            BindingContext = App.Locator.SettingsViewModel;

            Title = AppResources.SettingsLabel;

            SetupUserInterface();
            SetupSettings();
            // Attached last, so the SelectedIndex assignments in SetupSettings do not run the
            // handlers; otherwise opening the page would clear the game review statistics.
            SetupEventHandlers();
        }

        /// <summary>
        /// Creates the controls but leaves most label texts empty; SetupSettings fills them so they
        /// can be refreshed after a language change.
        /// </summary>
        protected override void SetupUserInterface()
        {
            //grid

            var layout = BasePage.BuildLayoutWithBackgroundImage("background_image.png");
            Content = layout;

            var selectorStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 5
            };

            var selectorScroll = new ScrollView
            {
                Content = selectorStack,
                Orientation = ScrollOrientation.Vertical
            };

            // The scroll area spans the full width and runs from 5% to 85% of the parent's height;
            // for a height of 800 that is y 40 and height 640.
            layout.Children.Add(selectorScroll,
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Height * 0.05f),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height * 0.8f)
            );
            //controls
            int fontSize = FontService.Instance.GetFontSize(1.05f);

            instrumentLabel = new Label
            {
                TextColor = Color.White,
                FontSize = fontSize
            };

            selectorStack.Children.Add(instrumentLabel);

            pickerInstrument = new Picker
            {
                Title = "Instrument",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            selectorStack.Children.Add(pickerInstrument);

            // The tuning label and entry are shown only for the guitar; InstrumentChanged updates
            // their visibility later.
            _guitarTuningLabel = new Label
            {
                Text = AppResources.guitar_tuning_label,
                TextColor = Color.White,
                FontSize = FontService.Instance.GetFontSize(1.2f),
                IsVisible = App.CurrentInstrument == Instrument.Guitar
            };

            selectorStack.Children.Add(_guitarTuningLabel);

            _guitarTuningEntry = new MultiPickerEntry()
            {
                IsVisible = App.CurrentInstrument == Instrument.Guitar
            };
            // Tapping the entry runs the view model command, which opens the guitar tuning
            // library.
            _guitarTuningEntry.SetTapCommand(ViewModel.ChooseTuningCommand);

            selectorStack.Children.Add(_guitarTuningEntry);

            languageLabel = new Label
            {
                TextColor = Color.White,
                FontSize = fontSize
            };

            selectorStack.Children.Add(languageLabel);

            pickerLanguage = new Picker
            {
                Title = "Language",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            selectorStack.Children.Add(pickerLanguage);

            notationLabel = new Label
            {
                TextColor = Color.White,
                FontSize = fontSize
            };

            selectorStack.Children.Add(notationLabel);

            pickerNotation = new Picker
            {
                Title = "Notation",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            selectorStack.Children.Add(pickerNotation);

            labelNoteSelectorMode = new Label
            {
                TextColor = Color.White,
                FontSize = fontSize
            };

            selectorStack.Children.Add(labelNoteSelectorMode);

            pickerNoteSelectorMode = new Picker
            {
                Title = "Note Selector Mode",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            selectorStack.Children.Add(pickerNoteSelectorMode);

            transpositionLabel = new Label
            {
                TextColor = Color.White,
                FontSize = fontSize
            };

            selectorStack.Children.Add(transpositionLabel);

            transpositionPicker = new Picker
            {
                Title = "Transposition",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            selectorStack.Children.Add(transpositionPicker);

            var paymentService = Zendelix.Services.Container.Instance.Resolve<PaymentService>();

            // Adds " PRO" to the title when the payment service reports a subscription.
            string app_title = "ChordIQ" + (paymentService.HasSubscription() ? " PRO" : "");

            // The version name is read from the Android package manager, so this code runs only on
            // Android.
            versionLabel = new Label
            {
                Text = app_title + ": " + Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Android.App.Application.Context.ApplicationContext.PackageName, 0).VersionName,
                TextColor = Color.White,
                FontSize = fontSize,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center
            };

            // Places the version label in the bottom 10% band, inset 5% on each side; for a width
            // of 400 that is x 20 and width 360.
            layout.Children.Add(versionLabel,
                Constraint.RelativeToParent(p => p.Width * 0.05f),
                Constraint.RelativeToParent(p => p.Height * 0.9f),
                Constraint.RelativeToParent(p => p.Width * 0.9f),
                Constraint.RelativeToParent(p => p.Height * 0.1f)
            );
        }

        void InstrumentChanged(object sender, EventArgs e)
        {
            if (pickerInstrument.Items.Count >= 0)
            {
                // A cleared picker has SelectedIndex -1, and that case is ignored.
                if (pickerInstrument.SelectedIndex > -1)
                {
                    // Enum.GetValues and Enum.GetNames list the enum in the same order, and
                    // SetupSettings adds the names in that order, so the index selects the
                    // matching instrument.
                    App.CurrentInstrument = (Instrument)Enum.GetValues(typeof(Instrument)).GetValue(pickerInstrument.SelectedIndex);
                    // The stored review statistics are cleared on every instrument change.
                    App.ClearGameReviewStatistics();
                    _guitarTuningLabel.IsVisible = App.CurrentInstrument == Instrument.Guitar;
                    _guitarTuningEntry.IsVisible = App.CurrentInstrument == Instrument.Guitar;
                }
            }
        }

        void LanguageChanged(object sender, EventArgs e)
        {
            if (pickerLanguage.Items.Count >= 0)
            {
                if (pickerLanguage.SelectedIndex > -1)
                {
                    // SupportedLanguages and the picker's items are in the same order, so the
                    // index gives the language code.
                    App.Language = (BindingContext as SettingsViewModel).SupportedLanguages[pickerLanguage.SelectedIndex];

                    // Handlers are detached before clearing, because clearing and refilling the
                    // pickers changes their SelectedIndex and would otherwise write values back to
                    // App.
                    UnbindEventHandlers();
                    // The language picker is not cleared; ResetContent refills without it. The
                    // note selector picker gets its items from a binding, so it is not cleared
                    // either.
                    pickerInstrument.Items.Clear();
                    pickerNotation.Items.Clear();
                    transpositionPicker.Items.Clear();

                    ResetContent();
                }
            }
        }

        void NotationChanged(object sender, EventArgs e)
        {
            if (pickerNotation.Items.Count >= 0)
            {
                // Uses the same enum-order index mapping as InstrumentChanged.
                App.Notation = (Notation)Enum.GetValues(typeof(Notation)).GetValue(pickerNotation.SelectedIndex);
            }
        }

        protected override void SetupEventHandlers()
        {
            pickerInstrument.SelectedIndexChanged += InstrumentChanged;
            pickerLanguage.SelectedIndexChanged += LanguageChanged;
            pickerNotation.SelectedIndexChanged += NotationChanged;
            pickerNoteSelectorMode.SelectedIndexChanged += NoteSelectorModeChanged;
            transpositionPicker.SelectedIndexChanged += TranspositionChanged;
        }

        void NoteSelectorModeChanged(object sender, EventArgs e)
        {
            // The picker's ItemsSource is NoteSelectorModes, so SelectedItem is a
            // NoteSelectorModeInfo and this stores its Mode.
            App.NoteSelectorMode = ((SettingsViewModel.NoteSelectorModeInfo)pickerNoteSelectorMode.SelectedItem).Mode;
        }

        void TranspositionChanged(object sender, EventArgs e)
        {
            if (transpositionPicker.Items.Count >= 0)
            {
                if (transpositionPicker.SelectedIndex > -1)
                {
                    // The index is counted along the dictionary's keys in insertion order; for
                    // example, index 3 gives -9.
                    App.Transposition = ViewModel.SupportedTranspositions.Keys.ElementAt(transpositionPicker.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Must remove exactly the handlers that SetupEventHandlers adds; if one is left attached,
        /// it runs twice after ResetContent subscribes it again.
        /// </summary>
        void UnbindEventHandlers()
        {
            pickerInstrument.SelectedIndexChanged -= InstrumentChanged;
            pickerLanguage.SelectedIndexChanged -= LanguageChanged;
            pickerNotation.SelectedIndexChanged -= NotationChanged;
            pickerNoteSelectorMode.SelectedIndexChanged -= NoteSelectorModeChanged;
            transpositionPicker.SelectedIndexChanged -= TranspositionChanged;
        }

        void ResetContent()
        {
            // Passes updateLanguage false so the language picker keeps its items and selection
            // while the other pickers are refilled in the new language.
            SetupSettings(updateLanguage: false);
            SetupEventHandlers();
        }

        /// <summary>
        /// Adds items to the pickers rather than replacing them, so the instrument, notation and
        /// transposition pickers must be empty before each call or their entries repeat. The
        /// language picker is filled only when updateLanguage is true, which is the constructor's
        /// call.
        /// </summary>
        protected void SetupSettings(bool updateLanguage = true)
        {
            instrumentLabel.Text = AppResources.InstrumentLabel;
            languageLabel.Text = AppResources.LanguageLabel;
            notationLabel.Text = AppResources.NotationLabel;
            labelNoteSelectorMode.Text = AppResources.NoteSelectorModeLabel;
            transpositionLabel.Text = AppResources.TranspositionLabel;

            var viewModel = BindingContext as SettingsViewModel;

            // Each instrument's label comes from the resource named after it plus "Label"; for
            // example, Guitar uses "GuitarLabel".
            var instrumentNames = viewModel.SupportedInstruments
                .Select(e => AppResources.ResourceManager.GetString($"{e}Label", AppResources.Culture))
                .ToList();

            // Array.IndexOf returns -1 when the value is not found, and the fallback then selects
            // the first entry.
            var selectedInstrument = Array.IndexOf(Enum.GetValues(typeof(Instrument)), App.CurrentInstrument);
            if (selectedInstrument < 0)
            {
                selectedInstrument = 0;
            }

            instrumentNames.ForEach(@i => pickerInstrument.Items.Add(i));
            pickerInstrument.SelectedIndex = selectedInstrument;

            if (updateLanguage == true)
            {
                // The resource "lang_code_tamplate" is a format string; each language code is put
                // into it to form the key of that language's display name. This lookup passes no
                // AppResources.Culture argument.
                var languages = viewModel.SupportedLanguages
                .Select(l => AppResources.ResourceManager.GetString(string.Format(AppResources.ResourceManager.GetString("lang_code_tamplate"), l)))
                .ToList();

                // Selection is found in the codes array, which has the same order as the display
                // names.
                var selectedLanguage = Array.IndexOf(viewModel.SupportedLanguages, App.Language);
                if (selectedLanguage < 0)
                {
                    selectedLanguage = 0;
                }

                languages.ForEach(l => pickerLanguage.Items.Add(l));

                pickerLanguage.SelectedIndex = selectedLanguage;
            }

            // Each entry is the localized name under "notation_" plus the lowercased enum name,
            // then ": " and an example produced by NoteService for that notation.
            var notationNames = viewModel.SupportedNotations
                .Select(e => $"{AppResources.ResourceManager.GetString("notation_" + e.ToLower(), AppResources.Culture)}: { NoteService.PrepareNotationExample((Notation)Enum.Parse(typeof(Notation), e)) }")
                .ToList();

            var selectedNotation = Array.IndexOf(Enum.GetValues(typeof(Notation)), App.Notation);
            if (selectedNotation < 0)
            {
                selectedNotation = 0;
            }

            notationNames.ForEach(l => pickerNotation.Items.Add(l));
            pickerNotation.SelectedIndex = selectedNotation;

            // Distinct matches NoteSelectorModes in the view model, so enum names sharing a value
            // count once and the index lines up with the bound items.
            var selectedNoteSelectorMode = Array.IndexOf(Enum.GetValues(typeof(NoteSelectorMode)).Cast<NoteSelectorMode>().Distinct().ToArray(), App.NoteSelectorMode);
            if (selectedNoteSelectorMode < 0)
            {
                selectedNoteSelectorMode = 0;
            }

            // The items come from the view model through binding, and each is displayed by its
            // ModeName. The index is set after the binding so the items exist.
            pickerNoteSelectorMode.SetBinding(Picker.ItemsSourceProperty, nameof(SettingsViewModel.NoteSelectorModes));
            pickerNoteSelectorMode.ItemDisplayBinding = new Binding(nameof(SettingsViewModel.NoteSelectorModeInfo.ModeName));
            pickerNoteSelectorMode.SelectedIndex = selectedNoteSelectorMode;

            //transpositions
            var transpositionNames = viewModel.SupportedTranspositions.Keys.Select(item =>
            {
                // A null resource key means the offset has no name and shows as the bare number;
                // otherwise it shows as the localized name followed by the offset in parentheses,
                // such as "(-9)".
                string key = viewModel.SupportedTranspositions[item];
                return key == null ? item.ToString() : $"{AppResources.ResourceManager.GetString(key, AppResources.Culture)} ({item})";
            });

            var selectedTransposition = viewModel.SupportedTranspositions.Keys.IndexOf(App.Transposition);
            if (selectedTransposition < 0)
            {
                selectedTransposition = 0;
            }

            transpositionNames.ForEach(item => transpositionPicker.Items.Add(item));
            transpositionPicker.SelectedIndex = selectedTransposition;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Disables the drawer gesture while this page is visible; OnDisappearing turns it back
            // on.
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", false);

            // Read on every appearance, so returning from the tuning library page shows the tuning
            // chosen there.
            GuitarTuningDto guitarTuningDto = App.GuitarTuningLibrary.SelectedLibrary;
            _guitarTuningEntry.SetEntryValue(guitarTuningDto.Name);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Send<object, bool>(this, "OnDrawerGestureStateChange", true);
        }
    }

    /// <summary>
    /// Supplies the option lists for SettingsPage; each property builds a new array or dictionary
    /// every time it is read.
    /// </summary>
    public class SettingsViewModel : BaseViewModel
    {
        public string[] SupportedInstruments => Enum.GetNames(typeof(Instrument));

        /// <summary>
        /// This order is the order of the language picker and of the codes stored in App.Language.
        /// </summary>
        public string[] SupportedLanguages => new[] { "en", "de", "es", "ru", "zh", "ja" };

        public string[] SupportedNotations => Enum.GetNames(typeof(Notation));

        /// <summary>
        /// Transposition offsets from -12 to 11, 24 entries; only -9 and 0 carry a resource key for
        /// a descriptive name, and the others are shown as plain numbers.
        /// </summary>
        public Dictionary<int, string> SupportedTranspositions
        {
            get => new Dictionary<int, string>()
            {
                { -12 , null },
                { -11 , null },
                { -10 , null },
                { -9 , "note_transposition_alto_sax" },
                { -8 , null },
                { -7 , null },
                { -6 , null },
                { -5 , null },
                { -4 , null },
                { -3 , null },
                { -2 , null },
                { -1 , null },
                { 0 , "note_transposition_piano_voice" },
                { 1 , null },
                { 2 , null },
                { 3 , null },
                { 4 , null },
                { 5 , null },
                { 6 , null },
                { 7 , null },
                { 8 , null },
                { 9 , null },
                { 10 , null },
                { 11 , null }
            };
        }

        /// <summary>
        /// Distinct removes enum names that share a value; each remaining mode gets its name from
        /// the resource "note_selector_mode_" plus the lowercased enum name.
        /// </summary>
        public NoteSelectorModeInfo[] NoteSelectorModes =>
            Enum.GetValues(typeof(NoteSelectorMode))
                .Cast<NoteSelectorMode>()
                .Distinct()
                .Select(mode => new NoteSelectorModeInfo()
                {
                    Mode = mode,
                    ModeName = AppResources.ResourceManager.GetString($"note_selector_mode_{Enum.GetName(typeof(NoteSelectorMode), mode).ToLower()}", AppResources.Culture)
                })
                .ToArray();

        public class NoteSelectorModeInfo
        {
            public NoteSelectorMode Mode { get; set; }
            public string ModeName { get; set; }
        }

        private Command _chooseTuningCommand;

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public Command ChooseTuningCommand => _chooseTuningCommand ?? (_chooseTuningCommand = new Command(ExecuteChooseTuningCommand));

        public SettingsViewModel(GalaSoft.MvvmLight.Views.INavigationService navigationService)
            : base(navigationService)
        { }

        void ExecuteChooseTuningCommand()
        {
            // Opens the user library page set to the guitar tuning library.
            NavigationService.NavigateTo(nameof(UserLibrariesPage), UserLibraryType.GuitarTunings);
        }
    }
}
