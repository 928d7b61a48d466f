/*
 * A list cell that shows a library item's name and a delete button in its top row and, once an
 * item is bound, a chord fingering diagram across both columns below. The constructor builds the
 * fixed grid and binds the label and button to the cell's binding context. The delete command
 * comes from the view model of the page held in GuitarChordsPage.Instance, so that page must exist
 * before cells are built. The fingering control is built lazily, the first time ItemObject is set
 * to a non-null value, from the item's payload.
 */
using System;
using ChordGame.Controls;
using ChordGame.CustomControls;
using ChordGame.Models;
using Zendelix.Graphics;
using Zendelix.Helpers;
using ChordGame.ViewModels;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using SkiaSharp;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    public class GuitarChordsCell : ContentView
    {
        /// <summary>
        /// Bindable so an item template can supply the item; each change reaches OnPropertyChanged
        /// below, which builds the diagram.
        /// </summary>
        public static readonly BindableProperty ItemObjectProperty = BindableProperty.Create<GuitarChordsCell, UserLibrariesListItemDto>(p => p.ItemObject, null);

        private readonly Grid _mainGrid;

        public UserLibrariesListItemDto ItemObject
        {
            get => (UserLibrariesListItemDto) GetValue(ItemObjectProperty);
            set => SetValue(ItemObjectProperty, value);
        }

        private GuitarChordFingeringWrapper _guitarFingering;

        public GuitarChordsCell()
        {
            // Row 0 sizes to the name and button. Row 1 is a third of the screen width times 1.25,
            // so a width of 360 gives 150. Column 1 sizes to the delete button, and column 0 takes
            // the rest.
            _mainGrid = new Grid
            {
                IsClippedToBounds = true,
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto},
                    new RowDefinition {Height = App.ScreenWidth / 3 * 1.25f}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition {Width = GridLength.Auto}
                }
            };
            
            var mainLabel = new Label
            {
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            mainLabel.SetBinding(Label.TextProperty, "Name");
            // The name label's visibility follows the same IsEditingMode flag as the delete
            // button.
            mainLabel.SetBinding(IsVisibleProperty, "IsEditingMode");
            _mainGrid.Children.Add(mainLabel, 0, 1, 0, 1);

            var deleteButton = new ImageButton
            {
                BackgroundColor = Color.Transparent,
                Source = ImageSource.FromStream(() => Elements.RemoveBin(ScreenHelper.DpToPx(25)).ToStream())
            };
            deleteButton.SetBinding(IsVisibleProperty, "IsEditingMode");
            // The command is read from the page's binding context, not the cell's. The "."
            // parameter binding passes the cell's own binding context, the item, to that command.
            deleteButton.SetBinding(ImageButton.CommandProperty, new Binding("BindingContext.DeleteLibraryItemCommand", source: GuitarChordsPage.Instance));
            deleteButton.SetBinding(ImageButton.CommandParameterProperty, ".");
            _mainGrid.Children.Add(deleteButton, 1, 2, 0, 1);

            Content = _mainGrid;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (!propertyName.Equals(nameof(ItemObject)) || ItemObject == null) return;

            // Only the first non-null item builds a diagram; later ItemObject values leave the
            // existing fingering control as it is.
            if (_guitarFingering != null) return;

            // The payload is expected to be a GuitarChordCustomPayload. Its chord descriptor,
            // event chord and tuning feed the diagram.
            var payload = ItemObject.CustomPayload as GuitarChordCustomPayload;
            
            _guitarFingering =
                new GuitarChordFingeringWrapper(payload.GuitarChordDto.GuitarChordDescriptor,
                    payload.EventChord, payload.Tuning);

            // The tap ignores the descriptor it receives and passes the payload's chord DTO to the
            // payload's callback; a null callback makes the tap do nothing.
            _guitarFingering.Tapped =
                descriptor =>
                {
                    payload.ChordTappedAction?.Invoke(payload.GuitarChordDto);
                };
            
            // Placed in row 1 across both columns, below the name and delete button.
            _mainGrid.Children.Add(_guitarFingering, 0, 2, 1, 2);
        }
    }
}
