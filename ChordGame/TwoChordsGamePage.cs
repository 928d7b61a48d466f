/*
 * Runs a two-chord choice game: a chord is shown on a piano or a guitar fretboard, chosen by
 * App.CurrentInstrument, and the player answers with a left or right button. The button texts and
 * the displayed chord come from TwoChordsGameViewModel bindings, and the two buttons go to
 * separate view model commands. Handlers and the timer are attached in OnAppearing and released in
 * OnDisappearing.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace ChordGame
{
  public sealed class TwoChordsGamePage: GameBasePage
  {
    #region UI Elements
    private GameButton leftGameButton;
    private GameButton rightGameButton;
    #endregion

    private TwoChordsGameViewModel ViewModel
    {
      get { return BindingContext as TwoChordsGameViewModel; }
    }

    /// <summary>
    /// BindingContext must be assigned before the game type, because ViewModel reads it, and both
    /// must come before building the UI and bindings.
    /// </summary>
    public TwoChordsGamePage( GameType gameType )
    {
      BindingContext = App.Locator.TwoChordsGameViewModel;
      ViewModel.CurrentGameType = gameType;

      SetupUserInterface();
      SetupBindings();
    }

    /// <summary>
    /// The instrument and the footer are built first; AdaptLayout then hides the second content
    /// area and stretches the first one over the whole grid.
    /// </summary>
    protected override void SetupUserInterface()
    {
      base.SetupUserInterface();

      SetupInstrument();
      SetupFooter();

      AdaptLayout();
    }

    private void SetupInstrument()
    {
      // Exactly one of pianoViewWrapper and instrumentEditorWrapper is left non-null, which is why
      // SetupBindings uses null-conditional calls on both.
      if ( App.CurrentInstrument == Instrument.Piano ) {
        instrumentEditorWrapper = null;
        pianoViewWrapper = new PianoViewWrapper( )
        {
          IsAutoScroll = true,
          IsToggleKeyMode = false
        };

        // No height constraint is given, so the piano keeps its own height and is centered
        // vertically; the SizeChanged handler below forces a relayout so the centering uses the
        // measured height.
        FirstContentLayout.Children.Add( pianoViewWrapper, Constraint.Constant( 0 ), Constraint.RelativeToParent( p => ( p.Height - pianoViewWrapper.Height ) / 2 ), Constraint.RelativeToParent( p => p.Width ) );

        pianoViewWrapper.SizeChanged += ( sender, e ) => {
          FirstContentLayout.ForceLayout( );
        };
      } else {
        pianoViewWrapper = null;
        // String count and tuning come from the currently selected guitar tuning library; the
        // editor shows 6 frets and is in view mode.
        instrumentEditorWrapper = new InstrumentEditorWrapper( "Guitar", App.GuitarTuningLibrary.SelectedLibrary.NumberOfStrings, App.GuitarTuningLibrary.SelectedLibrary.TuningNotes.ToArray( ), false )
        {
          FretsToShowCount = 6,
          IsViewMode = true
        };

        FirstContentLayout.Children.Add( instrumentEditorWrapper, Constraint.Constant( 0 ), Constraint.Constant( 0 ), Constraint.RelativeToParent( p => p.Width ), Constraint.RelativeToParent( p => p.Height ) );
      }
    }

    /// <summary>
    /// FirstContentLayout is placed at row 0, column 0 and spans 2 rows and 2 columns, taking the
    /// room of the hidden SecondContentLayout.
    /// </summary>
    protected override void AdaptLayout()
    {
      base.AdaptLayout();

      SecondContentLayout.IsVisible = false;

      Grid.SetColumn( FirstContentLayout, 0 );
      Grid.SetColumnSpan( FirstContentLayout, 2 );
      Grid.SetRow( FirstContentLayout, 0 );
      Grid.SetRowSpan( FirstContentLayout, 2 );
    }

    private void SetupFooter()
    {
      SetupFooterGrid( );

      // Each button is 40 percent of the screen width, so on a 360-wide screen it is 144 wide; the
      // left one is aligned to the start of column 0 and the right one to the end of column 1.
      leftGameButton = new GameButton()
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.Start,
        WidthRequest = ( double )( App.ScreenWidth * 0.4f )
      };

      leftGameButton.Button.BackgroundColor = Colors.MajorButtonColor;
      footerGrid.Children.Add( leftGameButton, 0, 1, 0, 1 );

      rightGameButton = new GameButton()
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.End,
        WidthRequest = ( double )( App.ScreenWidth * 0.4f )
      };

      rightGameButton.Button.BackgroundColor = Colors.MinorButtonColor;
      footerGrid.Children.Add( rightGameButton, 1, 2, 0, 1 );
    }

    protected override void SetupEventHandlers()
    {
      base.SetupEventHandlers();

      pauseButton.Tap += HandlePauseTap;
      menuResumeButton.Tap += HandleMenuResumeTap;

      // Handlers are attached on every appearing and detached in RemoveEventHandlers, so the two
      // lists must stay in step.
      leftGameButton.TouchBegan += HandleLeftTap;
      rightGameButton.TouchBegan += HandleRightTap;
    }

    protected override void RemoveEventHandlers()
    {
      base.RemoveEventHandlers();

      pauseButton.Tap -= HandlePauseTap;
      menuResumeButton.Tap -= HandleMenuResumeTap;

      leftGameButton.TouchBegan -= HandleLeftTap;
      rightGameButton.TouchBegan -= HandleRightTap;
    }

    private void HandleLeftTap(Object sender, EventArgs e )
    {
      ViewModel.LeftButtonTouchCommand.Execute( null );
    }

    private void HandleRightTap( Object sender, EventArgs e )
    {
      ViewModel.RightButtonTouchCommand.Execute( null );
    }

    /// <summary>
    /// Resume executes the same pause command as the pause button.
    /// </summary>
    private void HandlePauseTap( Object sender, EventArgs e )
    {
      ViewModel.PauseButtonTouchCommand.Execute( null );
      pauseLayout.ForceLayout( );
    }

    private void HandleMenuResumeTap( Object sender, EventArgs e )
    {
      ViewModel.PauseButtonTouchCommand.Execute( null );
    }

    protected override void SetupBindings()
    {
      base.SetupBindings( );

      leftGameButton.Button.SetBinding<TwoChordsGameViewModel>( Button.TextProperty, vm => vm.LeftButton );
      rightGameButton.Button.SetBinding<TwoChordsGameViewModel>( Button.TextProperty, vm => vm.RightButton );
      pianoViewWrapper?.SetBinding<TwoChordsGameViewModel>( PianoViewWrapper.ChordProperty, vm => vm.CurrentPianoChord );
      instrumentEditorWrapper?.SetBinding<TwoChordsGameViewModel>( InstrumentEditorWrapper.ChordProperty, vm => vm.CurrentGuitarChord );
    }

    /// <summary>
    /// Handlers are attached first, then the timer is bound, then the game is reset.
    /// </summary>
    protected override async void OnAppearing()
    {
      base.OnAppearing();

      SetupEventHandlers();
      ViewModel.BindTimer();
      ViewModel.ResetGame();
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();

      RemoveEventHandlers( );
      ViewModel.UnbindTimer();
      ViewModel.PauseTimer();
    }
  }
}
