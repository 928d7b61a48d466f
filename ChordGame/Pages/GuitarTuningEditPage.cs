/*
 * A page for editing a guitar tuning. Its settings grid holds a name, a string count and a tuning
 * string, and an instrument editor below shows the tuning's notes. Every appearance loads the
 * stored tuning id into the view model. The first appearance also builds the controls and
 * bindings, while later ones only rebuild the editor. The editor is built from the view model's
 * TuningNotes array rather than bound to it, so it is recreated whenever the view model raises
 * GuitarControlNeedsUpdate. The Done toolbar item runs the view model's DoneCommand.
 */
using ChordGame.ViewModels;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Pages
{
	public class GuitarTuningEditPage : BasePage
	{
        /// <summary>
        /// Passed to LoadTuning on every appearance, so returning to the page reloads that tuning.
        /// </summary>
        private int _tuningId;

        private InstrumentEditorWrapper _instrumentEditorWrapper;

        private Label _nameLabel, _stringsLabel, _tuningLabel;
        private Entry _nameEntry, _tuningEntry;
        private Picker _stringsPicker;

        private ToolbarItem _doneToolbarItem;

        /// <summary>
        /// Keeps later appearances from adding a second settings grid and from subscribing to
        /// GuitarControlNeedsUpdate again.
        /// </summary>
        private bool _isUserInterfaceCreated;

        private GuitarTuningEditPageViewModel ViewModel => BindingContext as GuitarTuningEditPageViewModel;

        /// <summary>
        /// One font size shared by all three setting labels.
        /// </summary>
        public float MainFontSize => FontService.Instance.GetFontSize(1.1f);

        public GuitarTuningEditPage (int tuningId)
		{
            BindingContext = App.Locator.GuitarTuningEditPageViewModel;
            _tuningId = tuningId;

            Title = Localization.GetString("edit_tuning_label");

            NavigationPage.SetHasNavigationBar(this, true);
            // The back button is hidden; the Done item added below is the only toolbar action this
            // page adds.
            NavigationPage.SetHasBackButton(this, false);
            
            _doneToolbarItem = new ToolbarItem
            {
                Text = Localization.GetString("done"),
                Order = ToolbarItemOrder.Primary
            };

            ToolbarItems.Add(_doneToolbarItem);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loaded before building or rebuilding, because CreateGuitarControl reads
            // ViewModel.TuningNotes.
            ViewModel.LoadTuning(_tuningId);
            if (!_isUserInterfaceCreated)
            {
                SetupUserInterface();
                SetupBindings();
                _isUserInterfaceCreated = true;
            }
            else
            {
                // The controls already exist, so only the editor is rebuilt to show the tuning
                // just loaded.
                CreateGuitarControl();
            }
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // Replaces the content grid's rows: the first sizes to its content and the second
            // takes the remaining height.
            MainContentGrid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition {Height = GridLength.Auto},
                new RowDefinition {Height = new GridLength(1, GridUnitType.Star)}
            };

            // Three rows of label and input. The label column sizes to the widest label, and the
            // input column takes the rest.
            var settingsGrid = new Grid
            {
                RowSpacing = 10,
                ColumnSpacing = 10,
                Padding = 10,
                ColumnDefinitions = new ColumnDefinitionCollection()
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                RowDefinitions = new RowDefinitionCollection()
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                }
            };

            _nameLabel = new Label
            {
                FontSize = MainFontSize,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Text = $"{Localization.GetString("name_label")}:"
            };
            settingsGrid.Children.Add(_nameLabel, 0, 1, 0, 1);

            _nameEntry = new Entry();
            settingsGrid.Children.Add(_nameEntry, 1, 2, 0, 1);

            _stringsLabel = new Label
            {
                FontSize = MainFontSize,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Text = $"{Localization.GetString("strings_label")}:"
            };
            settingsGrid.Children.Add(_stringsLabel, 0, 1, 1, 2);

            _stringsPicker = new Picker();
            settingsGrid.Children.Add(_stringsPicker, 1, 2, 1, 2);

            _tuningLabel = new Label
            {
                FontSize = MainFontSize,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Text = $"{Localization.GetString("tuning_label")}:"
            };
            settingsGrid.Children.Add(_tuningLabel, 0, 1, 2, 3);

            _tuningEntry = new Entry();
            settingsGrid.Children.Add(_tuningEntry, 1, 2, 2, 3);

            // In landscape the settings grid is centred vertically: a parent of height 400 and a
            // grid of 160 give a top of 120. In portrait it sits at the top.
            FirstContentLayout.Children.Add(settingsGrid,
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => IsLandscape ? (p.Height - settingsGrid.Height) / 2 : 0),
                Constraint.RelativeToParent(p => p.Width));
            
            CreateGuitarControl();
            // Runs after the controls exist, so the orientation layout applies to them.
            AdaptLayout();
        }

        private void CreateGuitarControl()
        {
            // The old editor is removed first, so the second layout never holds two editors.
            if (_instrumentEditorWrapper != null)
            {
                SecondContentLayout.Children.Remove(_instrumentEditorWrapper);
                _instrumentEditorWrapper = null;
            }

            // The string count is the number of tuning notes, so six notes give a six-string
            // editor.
            _instrumentEditorWrapper = new InstrumentEditorWrapper("", ViewModel.TuningNotes.Length, ViewModel.TuningNotes, true)
            {
                IsShowTuningMode = true
            };

            SecondContentLayout.Children.Add(_instrumentEditorWrapper,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
        }

        protected override void SetupBindings()
        {
            // Subscribed only once, because SetupBindings runs only on the first appearance. The
            // handler stays attached for the page's lifetime.
            ViewModel.GuitarControlNeedsUpdate += (sender, args) =>
            {
                CreateGuitarControl();
            };
            
            // The entries and picker bind two-way, so edits are written back into the view model's
            // properties.
            _nameEntry.SetBinding(Entry.TextProperty, "TuningName", BindingMode.TwoWay);
            _stringsPicker.SetBinding(Picker.ItemsSourceProperty, "StringsPickerItems");
            _stringsPicker.SetBinding(Picker.SelectedItemProperty, "StringsSelectedItem", BindingMode.TwoWay);
            _tuningEntry.SetBinding(Entry.TextProperty, "GuitarTuningString", BindingMode.TwoWay);
            _doneToolbarItem.SetBinding(MenuItem.CommandProperty, "DoneCommand");
        }
    }
}
