/*
 * Runs a note-guessing game page: the upper area shows the note to identify, either as a
 * NoteDisplayControl or, for the two audio-name games, as a centered PlayButton, and the lower
 * area takes the answer through a NoteSelector or, for the four SingOrPlay types, a TunerControl
 * fed by pitch detection. Both answer paths end in the view model's NoteButtonTouchCommand, and
 * the view model pushes current notes, stave mode, progress and its HighlightCorrectAnswer and
 * DisplayPrevItem events back to the controls. Event handlers, the timer and the
 * "ResetInstrumentState" message subscription are attached in OnAppearing and released in
 * OnDisappearing. For sing games the recorder runs between appearing and disappearing, and it is
 * also stopped on pause and restarted on resume.
 */
using System;
using System.Timers;
using Xamarin.Forms;
using Zendelix.Services;
using ChordGame.Controls;

namespace ChordGame
{
  /// <summary>
  /// Guess note game page.
  /// </summary>
  public sealed class GuessNoteGamePage : GameBasePage
  {
    #region UI Elements
    private NoteDisplayControl _noteDisplayControl;
    private NoteSelector noteSelector;
    private TunerControl _tunerControl;
    private PlayButton playButton;
    private GameButton currentChordGameButton;
    private CustomProgressBarView _progressBar;
    private Label noteLabel;
    #endregion

    protected RelativeLayout staffViewWrapperLayout;

    /// <summary>
    /// Returns null if BindingContext is not a GuessNoteGameViewModel, so the constructor must
    /// assign BindingContext before anything reads this property.
    /// </summary>
    private GuessNoteGameViewModel ViewModel
    {
      get { return BindingContext as GuessNoteGameViewModel; }
    }

    public GuessNoteGamePage( GameType gameType )
    {
      BindingContext = App.Locator.GuessNoteGameViewModel;
      // The game type has to be set before SetupUserInterface and SetupFooter run, because both
      // switch on it to decide which controls exist.
      ViewModel.CurrentGameType = gameType;

      // Only these three practice types copy octave range, clef and display mode from the settings
      // view model; every other type keeps whatever values the shared view model already holds.
      // NoteDisplayMode must be in place here because SetupUserInterface passes it to the
      // NoteDisplayControl constructor.
      if ( gameType == GameType.GuessNotePractice || gameType == GameType.EarGuessNotePractice || gameType == GameType.SingOrPlayPractice ) {
        var settingsViewModel = App.Locator.GuessNoteSettingsViewModel;
        ViewModel.StartOctave = settingsViewModel.CurrentStartOctave;
        ViewModel.EndOctave = settingsViewModel.CurrentEndOctave;
        ViewModel.ClefType = settingsViewModel.CurrentClefType;
        ViewModel.NoteDisplayMode = settingsViewModel.CurrentNoteDisplayMode;
      }

      SetupUserInterface();
      SetupBindings();
    }

    /// <summary>
    /// Callback handed to Player.StartRecorder; it forwards each detection straight to the tuner,
    /// so it depends on SetupFooter having created _tunerControl for this game type.
    /// </summary>
    private void PitchDetected( float pitch, int note, float cents )
    {
      _tunerControl.PitchDetected( pitch, note, cents );
    }

    /// <summary>
    /// Only survival games get this custom header, a grid of 2 equal rows and 3 equal columns: the
    /// pause button on the left spanning both rows, the progress bar in the middle and the score
    /// caption above the score value on the right. All other types use the base header.
    /// </summary>
    protected override Grid SetupHeader()
    {
      if ( ViewModel.CurrentGameType != GameType.GuessNoteSurvival ) {
        return base.SetupHeader( );
      }

      Grid header = new Grid()
      {
        IsClippedToBounds = true,
        ColumnSpacing = 2,
        RowSpacing = 2,
        Padding = new Thickness( 5 )
      };

      header.RowDefinitions.Add( new RowDefinition() { Height = new GridLength( 1, GridUnitType.Star ) } );
      header.RowDefinitions.Add( new RowDefinition() { Height = new GridLength( 1, GridUnitType.Star ) } );

      header.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( 0.33f, GridUnitType.Star ) } );
      header.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( 0.33f, GridUnitType.Star ) } );
      header.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( 0.33f, GridUnitType.Star ) } );

      var pauseLayout = new RelativeLayout()
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.FillAndExpand
      };
      header.Children.Add( pauseLayout, 0, 1, 0, 2 );
      pauseButton = new PauseButton();
      // Width and height are both the parent's height, which keeps the pause button square at the
      // full header height.
      pauseLayout.Children.Add(pauseButton, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent(p=> p.Height), Constraint.RelativeToParent(p=> p.Height));

      var progressBarLayout = new RelativeLayout()
      {
        VerticalOptions = LayoutOptions.FillAndExpand,
        HorizontalOptions = LayoutOptions.FillAndExpand
      };
      header.Children.Add( progressBarLayout, 1, 2, 0, 2 );
      _progressBar = new CustomProgressBarView()
      {
        Color = Colors.MinorButtonColor,
        BackgroundColor = Color.White,
        CornerRadius = 10
      };
      // The bar is vertically centered at half the layout height; with a layout height of 80 it
      // sits at y 20 and is 40 tall.
      progressBarLayout.Children.Add( _progressBar, Constraint.Constant(0), Constraint.RelativeToParent(p=> p.Height/4), Constraint.RelativeToParent(p=>p.Width), Constraint.RelativeToParent(p=>p.Height/2));

      var label = new Label()
      {
        Text = AppResources.ScoreLabel.ToLower(),
        TextColor = Color.White,
        FontSize = FontService.Instance.GetFontSize( 1.05f ),
        XAlign = TextAlignment.End,
        YAlign = TextAlignment.Center,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };
      header.Children.Add( label, 2, 3, 0, 1 );

      scoreLabel = new Label()
      {
        TextColor = Color.White,
        FontSize = FontService.Instance.GetFontSize( 1.05f ),
        FontAttributes = FontAttributes.Bold,
        XAlign = TextAlignment.End,
        YAlign = TextAlignment.Center,
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };
      header.Children.Add( scoreLabel, 2, 3, 1, 2 );

      return header;
    }

    protected override void SetupUserInterface()
    {
      base.SetupUserInterface();

      staffViewWrapperLayout = new RelativeLayout()
      {
        IsClippedToBounds = true
      };

      // Staff-style games get a NoteDisplayControl and the two audio-name games get a play button;
      // any other type throws, so a new GameType must be added to one of these groups.
      switch ( ViewModel.CurrentGameType ) {
        case GameType.GuessNotePractice:
        case GameType.GuessNoteGame:
        case GameType.GuessNoteSurvival:
        case GameType.GuessNoteSpeedPractice:
        case GameType.EarGuessNotePractice:
        case GameType.EarGuessNoteGame:
        case GameType.EarGuessNoteSpeedPractice:
        case GameType.GuessNoteTreble:
        case GameType.GuessNoteBass:
        case GameType.GuessNoteTrebleAndBass:
        case GameType.EarGuessNoteTreble:
        case GameType.EarGuessNoteBass:
        case GameType.SingOrPlayTrebleAndBass:
        case GameType.SingOrPlayPractice:
        case GameType.SingOrPlayGame:
        case GameType.SingOrPlaySpeedGame:
          _noteDisplayControl = new NoteDisplayControl( ViewModel.NoteDisplayMode );
          FirstContentLayout.Children.Add(staffViewWrapperLayout, Constraint.Constant( 0 ), Constraint.Constant( 0 ), Constraint.RelativeToParent( p=>p.Width), Constraint.RelativeToParent(p=>p.Height));
          // Relative constraints that read a child's Height are only reevaluated during layout, so
          // every size change forces the parent to lay out again.
          staffViewWrapperLayout.SizeChanged += (sender, e)=>{
            FirstContentLayout.ForceLayout();
          };
          // Because the height constraint equals the parent's height, the centering offset works
          // out to 0 once the control has been sized.
          staffViewWrapperLayout.Children.Add( _noteDisplayControl,
            Constraint.Constant( 0 ),
            Constraint.RelativeToParent( p => ( p.Height - _noteDisplayControl.Height )/2 ),
            Constraint.RelativeToParent( p => p.Width ),
            Constraint.RelativeToParent( p=> p.Height) );
          _noteDisplayControl.SizeChanged += ( sender, e ) => {
            staffViewWrapperLayout.ForceLayout();
          };

          break;

        case GameType.GuessAudioNameGame:
        case GameType.GuessAudioNameSurvival:
          playButton = new PlayButton();
          FirstContentLayout.Children.Add( staffViewWrapperLayout, Constraint.Constant( 0 ), Constraint.Constant( 0 ), Constraint.RelativeToParent( p => p.Width ), Constraint.RelativeToParent( p => p.Height ) );
          staffViewWrapperLayout.SizeChanged += ( sender, e ) => {
            FirstContentLayout.ForceLayout();
          };
          // A fixed 60 by 60 button centered in the wrapper; in a 300 by 200 wrapper it lands at x
          // 120, y 70.
          staffViewWrapperLayout.Children.Add( playButton, Constraint.RelativeToParent(p=>(p.Width-playButton.Width)/2),
            Constraint.RelativeToParent(p=>(p.Height-playButton.Height)/2), Constraint.Constant(60), Constraint.Constant(60));
          playButton.SizeChanged += ( sender, e ) => {
            staffViewWrapperLayout.ForceLayout();
          };
          break;

        default:
          throw new ArgumentException( "Unknown type: " + ViewModel.CurrentGameType );
      }

      SetupFooter();
    }

    /// <summary>
    /// Builds the answer area in SecondContentLayout and leaves exactly one of noteSelector or
    /// _tunerControl non-null, which SetupEventHandlers and RemoveEventHandlers rely on.
    /// </summary>
    private void SetupFooter()
    {
      View footerView = null;
      switch ( ViewModel.CurrentGameType ) {
        case GameType.GuessNotePractice:
        case GameType.GuessNoteGame:
        case GameType.GuessNoteSurvival:
        case GameType.GuessNoteSpeedPractice:
        case GameType.EarGuessNotePractice:
        case GameType.EarGuessNoteGame:
        case GameType.EarGuessNoteSpeedPractice:
        case GameType.GuessAudioNameGame:
        case GameType.GuessAudioNameSurvival:
        // Because the default label shares this branch, every type outside the four SingOrPlay
        // types, including the treble and bass variants, gets a NoteSelector.
        default:
          var useFilter = ViewModel.CurrentGameType == GameType.GuessNotePractice ||
            ViewModel.CurrentGameType == GameType.EarGuessNotePractice;
          // Only the two practice types restrict the selector to ViewModel.Notes; the other types
          // pass null.
          noteSelector = new NoteSelector( false, useFilter ? ViewModel.Notes : null );
          // In ear games tapping a note does not play it.
          noteSelector.PlayOnTap = !ViewModel.IsEarGame;
          footerView = noteSelector;
          break;

        case GameType.SingOrPlayPractice:
        case GameType.SingOrPlayTrebleAndBass:
        case GameType.SingOrPlayGame:
        case GameType.SingOrPlaySpeedGame:
          // Only the four SingOrPlay types get a tuner; the threshold and previous-item settings
          // are fixed here rather than read from settings.
          _tunerControl = new TunerControl();
          _tunerControl.DisplayThreshold = 100;
          _tunerControl.AnswerThreshold = 20;
          _tunerControl.NumberOfPrevItems = 3;
          footerView = _tunerControl;
          break;
      }

      SecondContentLayout.Children.Add( footerView, Constraint.Constant( 0 ), Constraint.Constant( 0 ), Constraint.RelativeToParent( p=> p.Width ), Constraint.RelativeToParent(p=> p.Height));
      footerView.SizeChanged += (sender, e)=>{
        SecondContentLayout.ForceLayout();
      };
    }

    /// <summary>
    /// The null-conditional passes null through when the event carries no SemitoneOctave.
    /// </summary>
    private void OnHighlightCorrectAnswer( object sender, SemitoneOctaveEventArgs e )
    {
      noteSelector.HighlightedSemitone = e.SemitoneOctave?.Semitone;
    }

    private void OnDisplayPrevItem( object sender, TunerControlPrevItem e )
    {
      _tunerControl.AddPrevItem( e );
    }

    /// <summary>
    /// Sends a full SemitoneOctave to the same command that NoteSelected feeds with a plain
    /// Semitone.
    /// </summary>
    private void TunerNoteRecognized( object sender, SemitoneOctave semitone )
    {
      // Move to the UI thread
      Device.BeginInvokeOnMainThread( () => {
        ViewModel.NoteButtonTouchCommand.Execute( semitone );
      } );
    }

    private void PlayPressed( object sender, EventArgs args )
    {
      ViewModel.PlayButtonTouchCommand.Execute( null );
    }

    private void NoteSelected( Semitone note )
    {
      ViewModel.NoteButtonTouchCommand.Execute( note );
    }

    /// <summary>
    /// Called from every OnAppearing, so each subscription here must have a matching removal in
    /// RemoveEventHandlers to avoid duplicate handlers. The null checks attach only the handlers
    /// for controls this game type actually created.
    /// </summary>
    protected override void SetupEventHandlers()
    {
      base.SetupEventHandlers();

      pauseButton.Tap += HandlePauseTap;
      menuResumeButton.Tap += HandleMenuResumeTap;

      if ( playButton != null ) {
        playButton.Tap += PlayPressed;
      }

      if ( _tunerControl != null ) {
        _tunerControl.NoteRecognized += TunerNoteRecognized;
        ViewModel.DisplayPrevItem += OnDisplayPrevItem;
      }

      if ( noteSelector != null ) {
        ViewModel.HighlightCorrectAnswer += OnHighlightCorrectAnswer;
        noteSelector.NoteSelected += NoteSelected;
      }
    }

    /// <summary>
    /// Resume executes the same command; for sing games the recorder stops here and restarts in
    /// HandleMenuResumeTap, so no pitch is detected while the game is paused.
    /// </summary>
    private void HandlePauseTap( Object sender, EventArgs e )
    {
      ViewModel.PauseButtonTouchCommand.Execute( null );
      pauseLayout.ForceLayout();

      if ( ViewModel.IsSingGame ) {
        StopRecorder( );
      }
    }

    private void HandleMenuResumeTap( Object sender, EventArgs e )
    {
      ViewModel.PauseButtonTouchCommand.Execute( null );

      if ( ViewModel.IsSingGame ) {
        StartRecorder( );
      }
    }

    /// <summary>
    /// The NoteDisplayControl exists only for staff-style games and the progress bar only for the
    /// survival header, so each binding is set only when its control exists.
    /// </summary>
    protected override void SetupBindings()
    {
      base.SetupBindings( );

      if ( _noteDisplayControl != null ) {
        _noteDisplayControl.SetBinding<GuessNoteGameViewModel>( NoteDisplayControl.SemitoneOctavesProperty, vm => vm.CurrentNotes );
        _noteDisplayControl.SetBinding<GuessNoteGameViewModel>( NoteDisplayControl.StaveModeProperty, vm => vm.StaveMode );
      }

      _progressBar?.SetBinding<GuessNoteGameViewModel>( CustomProgressBarView.CurrentValueProperty, vm => vm.ProgressBarValue );
    }

    /// <summary>
    /// The tuner is reset and given the current transposition before the recorder starts, so the
    /// first detected pitch already uses them. The timer is bound before the game is reset, and the
    /// message subscription made here is removed in OnDisappearing, so only one is active while the
    /// page is shown.
    /// </summary>
    protected override void OnAppearing()
    {
      base.OnAppearing();

      SetupEventHandlers();

      if ( ViewModel.IsSingGame ) {
        // Setup tuner
        _tunerControl?.ResetControl( );

        if ( _tunerControl != null ) {
          _tunerControl.NoteTransposition = App.Transposition;
        }

        StartRecorder( );
      }

      ViewModel.BindTimer();
      ResetInstrumentState( );
      ViewModel.ResetGame();

      MessagingCenter.Subscribe<Object>(this, "ResetInstrumentState", s => ResetInstrumentState());
    }

    private void StartRecorder( )
    {
      // Starts pitch detection with PitchDetected as the callback, which routes every result to
      // the tuner.
      Player.StartRecorder( PitchDetected );
    }

    private void StopRecorder( )
    {
      Player?.StopRecorder( );
    }

    /// <summary>
    /// Mirrors OnAppearing: handlers removed, timer unbound and paused, recorder stopped for sing
    /// games, and the message subscription dropped.
    /// </summary>
    protected override void OnDisappearing()
    {
      base.OnDisappearing();

      RemoveEventHandlers( );
      ViewModel.UnbindTimer();
      ViewModel.PauseTimer();

      if ( ViewModel.IsSingGame ) {
        StopRecorder();
      }

      MessagingCenter.Unsubscribe<Object>(this, "ResetInstrumentState");
    }

    protected override void RemoveEventHandlers()
    {
      base.RemoveEventHandlers();

      pauseButton.Tap -= HandlePauseTap;
      menuResumeButton.Tap -= HandleMenuResumeTap;
      ViewModel.HighlightCorrectAnswer -= OnHighlightCorrectAnswer;
      ViewModel.DisplayPrevItem -= OnDisplayPrevItem;

      if ( playButton != null ) {
        playButton.Tap -= PlayPressed;
      }

      if ( _tunerControl != null ) {
        _tunerControl.NoteRecognized -= TunerNoteRecognized;
      }

      if ( noteSelector != null ) {
        noteSelector.NoteSelected -= NoteSelected;
      }
    }
  }
}
