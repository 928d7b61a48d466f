/*
 * Runs the note-value and rest identification games. CurrentGameType selects the symbol type.
 * ResetGame loads every symbol of that type and sets the leaderboard and title. It then clears any
 * highlight and draws the first symbol from the game service. A touch is compared with the
 * service's current symbol, recorded for review and scored. A wrong answer highlights the correct
 * symbol, and a result popup is requested either way. ContinueGame draws the next symbol and
 * reopens input whatever the outcome.
 */
using System.Collections.Generic;
using ChordGame.Globalization.Audio;
using ChordGame.Models;
using ChordGame.Services;
using Xamarin.Forms;

namespace ChordGame.ViewModels
{
    public class SymbolsGameViewModel : GameBaseViewModel
    {
        private List<SymbolInfo> _allSymbols;
        private Command _durationButtonTouchCommand;
        private SymbolInfo _currentSymbol;

        public event System.EventHandler<ItemEventArgs<SymbolInfo>> HighlightCorrectAnswer;
        
        public Command DurationButtonTouchCommand
            => _durationButtonTouchCommand ??
               (_durationButtonTouchCommand = new Command(ExecuteDurationButtonTouchCommand));

        public SymbolInfo CurrentSymbol
        {
            get { return _currentSymbol; }
            set
            {
                _currentSymbol = value;
                OnPropertyChanged();
            }
        }

        public List<SymbolInfo> AllSymbols
        {
            get { return _allSymbols; }
            set
            {
                _allSymbols = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// Every game type other than NoteValues maps to Rest.
        /// </summary>
        public SymbolType CurrentSymbolType => CurrentGameType == GameType.NoteValues ? SymbolType.Note : SymbolType.Rest;
        
        /// <summary>
        /// The getter builds a new two-entry dictionary on each access.
        /// </summary>
        public static Dictionary<LeaderBoardIdInfo, string> AvailableLeaderBoardIdDictionary =>
            new Dictionary<LeaderBoardIdInfo, string>
            {
                {
                    new LeaderBoardIdInfo(GameType.NoteValues), "56bb2ebc3c713ac816b5cd08"
                },
                {
                    new LeaderBoardIdInfo(GameType.Rests), "56bb2ebc3c713ac816b5cd09"
                }
            };
        
        public SymbolsGameViewModel(GalaSoft.MvvmLight.Views.INavigationService navigationService) : base(navigationService)
        {
        }

        public override void ResetGame()
        {
            base.ResetGame();
            AllSymbols = gameService.Symbols[CurrentSymbolType];
            var leaderBoardIdKey = new LeaderBoardIdInfo(CurrentGameType);
            if (AvailableLeaderBoardIdDictionary.TryGetValue(leaderBoardIdKey, out var leaderBoardId))
                LeaderBoardId = leaderBoardId;
            else
                LeaderBoardId = null;
            switch (CurrentGameType)
            {
                case GameType.NoteValues:
                    ResultScreenTitle = AppResources.NoteValuesLabel;
                    break;
                case GameType.Rests:
                    ResultScreenTitle = AppResources.RestsLabel;
                    break;
            }
            // Raising the event with no Item clears any highlight left from the previous game.
            HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<SymbolInfo>());
            NewSymbol();
        }
        
        private void NewSymbol()
        {
            gameService.NewSymbol(CurrentSymbolType);
            // The service's current symbol is copied into the bindable property so the view shows
            // it.
            CurrentSymbol = gameService.CurrentSymbol;
        }
        
        public override void ContinueGame(bool isCorrect)
        {
            // isCorrect is not used here, so every answer moves on to a new symbol.
            NewSymbol();
            canPressAnswer = true;
        }

        private void ExecuteDurationButtonTouchCommand(object symbol)
        {
            var correctSymbol = gameService.CurrentSymbol;
            // Equals is called on the service's symbol with the raw command parameter.
            var isCorrect = correctSymbol.Equals(symbol);
            UpdateReviewItems(isCorrect, correctSymbol, symbol as SymbolInfo);
            if (!canPressAnswer || !TryUpdateScore(isCorrect))
            {
                return;
            }
            canPressAnswer = false;
            // A correct answer sends a null Item, so nothing is highlighted. A wrong one sends
            // _currentSymbol, which is the correct answer.
            HighlightCorrectAnswer?.Invoke(this, new ItemEventArgs<SymbolInfo>
            {
                Item = isCorrect ? null : _currentSymbol
            });
            MessagingCenter.Send<object, bool>(this, "ShowResultPopup", isCorrect);
        }
    }
}
