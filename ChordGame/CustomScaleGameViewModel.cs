/*
 * View model for the custom scale quiz: it turns the selected user scale library into numbered
 * answer buttons, asks the game service for a question scale from that library, and checks each
 * tapped button against it. With PracticeTypes on, there is one button per scale type and only the
 * type has to match; otherwise the root note has to match as well. A scored answer locks further
 * answers, raises HighlightCorrectAnswer with the correct button id if it was wrong, and sends the
 * ShowResultPopup message. ContinueGame then loads the next scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using static Zendelix.Services.ScaleService;
using Zendelix.Services;
using ChordGame.ViewModels;
using Zendelix.Services.Scales;
using ChordGame.Core.Models.Local;

namespace ChordGame
{
  public class ScaleEventArgs : EventArgs
  {
    public int? ScaleId { get; private set; }

    public ScaleEventArgs(int? scaleId)
    {
      ScaleId = scaleId;
    }
  }

  public class CustomScaleCorrectAnswer
  {
    public int ScaleId { get; set; }
    public Semitone Root { get; set; }
    public int StaveMode { get; set; }

    public override bool Equals(object obj)
    {
      var other = obj as CustomScaleCorrectAnswer;

      if (other == null)
      {
        return false;
      }

      // Equality uses ScaleId and Root only, and StaveMode takes no part.
      return other.ScaleId == ScaleId && other.Root.Equals(Root);
    }

    public CustomScaleCorrectAnswer()
    {
    }
  }

  public sealed class CustomScaleGameViewModel : GameBaseViewModel
  {
    #region Events

    public event EventHandler<ScaleEventArgs> HighlightCorrectAnswer;

    #endregion

    #region Fields

    private Scale _currentPianoScale;
    private Command _scaleButtonTouchCommand;
    private int _staveMode;
    private int _correctIndex;

    #endregion

    #region Properties

    /// <summary>
    /// Current scale
    /// </summary>
    public Scale CurrentPianoScale
    {
      get { return _currentPianoScale; }
      set
      {
        _currentPianoScale = value;
        OnPropertyChanged("CurrentPianoScale");
      }
    }

    /// <summary>
    /// Stave mode (treble/bass)
    /// </summary>
    public int StaveMode
    {
      get { return _staveMode; }
      set
      {
        _staveMode = value;
        OnPropertyChanged("StaveMode");
      }
    }

    /// <summary>
    /// Possible scales
    /// </summary>
    public Dictionary<int, ScaleDtoEx> Scales { get; set; }

    public CustomScaleSettingsViewModel SettingsViewModel => App.Locator.CustomScaleSettingsViewModel;

    #endregion

    #region Commands

    public Command ScaleButtonTouchCommand
    {
      get
      {
        return _scaleButtonTouchCommand ?? (
        _scaleButtonTouchCommand = new Command(ExecuteScaleButtonTouchCommand));
      }
    }

    #endregion

    public override string ResultScreenTitle
    {
      get
      {
        return AppResources.guess_scale;
      }
    }

    public CustomScaleGameViewModel(INavigationService navigationService)
        : base(navigationService)
    {
      InitScales();
    }

    private void InitScales() {
      var scaleLibrary = App.ScaleUserLibraries.SelectedLibrary;
      var scaleService = this.Resolve<ScaleService>();

      Scales = new Dictionary<int, ScaleDtoEx>();

      List<ScaleDto> scales;

      if (SettingsViewModel.PracticeTypes)
      {
        // Types mode keeps the first library entry for each ScaleId. For example, entries C major,
        // D major and A minor, where both major scales share an id, become two buttons, 0 and 1.
        scales = scaleLibrary.Scales.GroupBy(scale => scale.ScaleId).Select(group => group.First()).ToList();
      }
      else {
        scales = scaleLibrary.Scales.ToList();
      }

      // Keys are list positions 0 to Count-1, so in full mode a key equals the entry's index in
      // the library's Scales.
      for (var i = 0; i < scales.Count; i++)
      {
        var scale = scales[i];
        // Types mode labels a button with the scale type name alone, or an empty string if that
        // name is null; full mode puts the root note name in front.
        var scaleForButton = new ScaleDtoEx
        {
          ScaleId = scale.ScaleId,
          Note = scale.Note,
          Name = SettingsViewModel.PracticeTypes
            ? scaleService.FindById(scale.ScaleId).Name ?? ""
            : scale.Note.Name + " " + scaleService.FindById(scale.ScaleId).Name,
        };

        Scales.Add(i, scaleForButton);
      }
    }

    #region Public Instance Methods

    public override void ResetGame()
    {
      base.ResetGame();

      // Sends -1 as the scale id before the first question, while a correct answer later sends
      // null.
      HighlightCorrectAnswer?.Invoke(this, new ScaleEventArgs(-1));
      gameService.GenerateTwoChords();
      NewScale();
    }

    #endregion

    #region Private Instance Methods

    private void ExecuteScaleButtonTouchCommand(object scaleId)
    {
      var id = (int) scaleId;
      var answer = Scales[id];
      var currentScale = gameService.CurrentScale;
      // The root is compared only outside types mode, so in types mode any button of the right
      // scale type counts as correct.
      var isCorrect = currentScale.Id == answer.ScaleId && (SettingsViewModel.PracticeTypes || currentScale.FormattedWithNote.Equals(answer.Note));

      if(!SettingsViewModel.PracticeTypes)
      {
        // Review items are recorded only in full mode, and this happens before the canPressAnswer
        // and score checks below.
        this.UpdateReviewItems(isCorrect, new CustomScaleCorrectAnswer { ScaleId = currentScale.Id, Root = currentScale.FormattedWithNote, StaveMode = StaveMode}, answer);
      }

      // A tap that comes after an answer, or one that TryUpdateScore rejects, stops here without a
      // highlight or popup.
      if (!canPressAnswer || !TryUpdateScore(isCorrect)) return;

      // Answers stay locked until ContinueGame unlocks them.
      canPressAnswer = false;
      HighlightCorrectAnswer?.Invoke(this,
          new ScaleEventArgs(isCorrect
              ? (int?)null
              : _correctIndex));

      MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
    }

    public override void ContinueGame(bool isCorrect)
    {
      // The isCorrect argument is not used; the next scale is always loaded before answers are
      // unlocked.
      NewScale();
      canPressAnswer = true;
    }

    private void NewScale()
    {
      var settings = App.Locator.CustomScaleSettingsViewModel;
      // Any clef other than Bass falls back to treble.
      StaveMode = settings.CurrentClef == ClefType.Bass ? (int)ClefType.Bass : (int)ClefType.Treble;
      _correctIndex = gameService.NewScaleFromLibrary(App.ScaleUserLibraries.SelectedLibrary.Scales);
      var scale = gameService.CurrentScale;
      if (SettingsViewModel.PracticeTypes)
      {
        // In types mode the button keys no longer match library positions, so the correct id is
        // remapped to the first button whose scale type matches the current scale.
        _correctIndex = Scales.First(s => s.Value.ScaleId == scale.Id).Key;
      }
      CurrentPianoScale = scale;
    }

    #endregion
  }
}
