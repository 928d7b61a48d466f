/*
 * Custom scale quiz screen: it shows each question scale either on a staff or on an auto-scrolling
 * piano, depending on the game type, with one answer button per entry of the view model's Scales
 * dictionary below it. Button taps go through OnButtonSelected to ScaleButtonTouchCommand, and the
 * view model replies through HighlightCorrectAnswer, which sets the highlighted button. The
 * constructor must set the binding context and game type before it builds the interface, and must
 * build the interface before the bindings. Handlers and the timer are attached on each appearance
 * and detached on each disappearance.
 */
using Xamarin.Forms;
using System;
using Zendelix.Services;
using ChordGame.Services;
using ChordGame.Controls;
using System.Linq;

namespace ChordGame
{
  public sealed class CustomScaleGamePage : GameBasePage
  {
    #region Controls

    private ButtonsSelector _scaleSelector;
    private StaffViewWrapper _staffViewWrapper;

    #endregion

    private CustomScaleGameViewModel ViewModel { get { return BindingContext as CustomScaleGameViewModel; } }

    public CustomScaleGamePage(GameType gameType)
    {
      // The game type must be set before SetupUserInterface, because SetupInstrument reads it to
      // choose between staff and piano.
      BindingContext = App.Locator.CustomScaleGameViewModel;
      ViewModel.CurrentGameType = gameType;
      SetupUserInterface();
      SetupBindings();
    }

    protected override void SetupUserInterface()
    {
      base.SetupUserInterface();

      SetupInstrument();

      SetupFooter();
    }

    private void SetupInstrument() {
      // Only one of the staff or piano wrappers is created, and the other instrument fields are
      // nulled, so SetupBindings can skip the missing one with null checks.
      if (ViewModel.CurrentGameType == GameType.CustomScaleStaff)
      {
        instrumentEditorWrapper = null;
        pianoViewWrapper = null;
        _staffViewWrapper = new StaffViewWrapper();
        FirstContentLayout.Children.Add(
          _staffViewWrapper,
          Constraint.Constant(0),
          Constraint.Constant(0),
          Constraint.RelativeToParent(
              p => p.Width),
          Constraint.RelativeToParent(
              p => p.Height)
        );

        _staffViewWrapper.SizeChanged += (object sender, EventArgs e) => {
          FirstContentLayout.ForceLayout();
        };
      }
      else {
        _staffViewWrapper = null;
        instrumentEditorWrapper = null;
        pianoViewWrapper = new PianoViewWrapper {
          IsAutoScroll = true,
          IsToggleKeyMode = false,
        };

        // The piano gets full width and is centred vertically by a y constraint that reads its
        // current Height. The SizeChanged handler below forces a layout, so that constraint is
        // recomputed whenever the height changes.
        FirstContentLayout.Children.Add(
          pianoViewWrapper,
          Constraint.Constant(0),
          Constraint.RelativeToParent(
              p => (p.Height - pianoViewWrapper.Height) / 2),
          Constraint.RelativeToParent(
              p => p.Width)
        );

        pianoViewWrapper.SizeChanged += (object sender, EventArgs e) => {
          FirstContentLayout.ForceLayout();
        };
      }

    }

    #region Private Instance Methods

    private void SetupFooter()
    {
      _scaleSelector = new ButtonsSelector()
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand,
      };

      // Button ids are the Scales keys, so the id that later reaches OnButtonSelected indexes
      // straight back into ViewModel.Scales.
      _scaleSelector.FillButtons(ViewModel.Scales.Keys.ToDictionary(x => x, x => ViewModel.Scales[x].Name));

      SecondContentLayout.Children.Add(_scaleSelector,
      Constraint.Constant(0),
      Constraint.Constant(0),
      Constraint.RelativeToParent(
          p => p.Width),
      Constraint.RelativeToParent(
          p => p.Height)
    );
    }

    #endregion

    #region Life cycle

    private void OnButtonSelected(int id)
    {
      ViewModel.ScaleButtonTouchCommand.Execute(id);
    }

    private void OnHighlightCorrectAnswer(object sender, ScaleEventArgs e)
    {
      _scaleSelector.HighlightedButton = e.ScaleId;
    }

    protected override void SetupEventHandlers()
    {
      base.SetupEventHandlers();
      pauseButton.Tap += HandlePauseTap;
      menuResumeButton.Tap += HandleMenuResumeTap;
      // ButtonSelected is a single delegate, so it is assigned here and cleared on removal rather
      // than added and subtracted.
      _scaleSelector.ButtonSelected = OnButtonSelected;
      ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;
    }

    protected override void RemoveEventHandlers()
    {
      base.RemoveEventHandlers();
      pauseButton.Tap -= HandlePauseTap;
      menuResumeButton.Tap -= HandleMenuResumeTap;
      _scaleSelector.ButtonSelected = null;
      ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;
    }

    private void HandlePauseTap(object sender, EventArgs e)
    {
      ViewModel.PauseButtonTouchCommand.Execute(null);
      // Runs the same command as the menu resume tap, then forces pauseLayout to lay itself out
      // again.
      pauseLayout.ForceLayout();
    }

    private void HandleMenuResumeTap(object sender, EventArgs e)
    {
      ViewModel.PauseButtonTouchCommand.Execute(null);
    }

    #endregion

    #region Binding

    protected override void SetupBindings()
    {
      base.SetupBindings();

      // Null-conditional calls bind only the instrument that SetupInstrument created, and each one
      // binds to CurrentPianoScale.
      pianoViewWrapper?.SetBinding(
          PianoViewWrapper.ScaleProperty,
          (CustomScaleGameViewModel vm) => vm.CurrentPianoScale);

      _staffViewWrapper?.SetBinding(
        StaffViewWrapper.StaveModeProperty,
        (CustomScaleGameViewModel vm) => vm.StaveMode);
      _staffViewWrapper?.SetBinding(
        StaffViewWrapper.ScaleProperty,
        (CustomScaleGameViewModel vm) => vm.CurrentPianoScale);
    }

    #endregion

    #region Life Cycle

    protected override void OnAppearing()
    {
      base.OnAppearing();
      SetupEventHandlers();
      // ResetGame runs on every appearance, so returning to the page starts a new game.
      ViewModel.BindTimer();
      ViewModel.ResetGame();
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();
      // Undoes OnAppearing: the handlers come off, and the timer is unbound and paused while the
      // page is hidden.
      RemoveEventHandlers();
      ViewModel.UnbindTimer();
      ViewModel.PauseTimer();
    }

    #endregion
  }
}
