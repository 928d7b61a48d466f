/*
 * Opens each staff game from the game tabs and answers it the way a user would: by piano key, note
 * grid, symbol cells, instrument editor or interval cells. It then checks the scoring, survival
 * and practice rules. The Service and Ready helpers read GameBaseViewModel's private fields by
 * reflection. Service gives the current question, so the test can know the right answer. Ready
 * tells when answers are taken again, and every press waits for it. Sound checks read
 * Audio.AudioOutput.Default.Events from a mark, an event count taken earlier, so only notes played
 * after that point count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChordGame;
using ChordGame.Models;
using ChordGame.Pages;
using ChordGame.ViewModels;
using Xamarin.Forms;
using Xunit;
using Zendelix.Games;
using Zendelix.Services;
using static ChordIQ.Tests.AppHarness;

namespace ChordIQ.Tests
{
    // The staff games, reached through the game tabs; then the rules they rest on.
    public class StaffGamesTests
    {
        [Fact]
        public void GuessNoteOnTheStaffScoresKeyboardAnswersPausesKeepsMistakesAndTheEarGamePlaysTheNote()
        {
            using (var app = AppHarness.Start())
            {
                // Open presses the tab and the game button, then returns the page that is shown,
                // cast to the expected type.
                var page = Open<GuessNoteGamePage>(app, "staff", "guessNoteTrebleGameButton");
                var vm = (GuessNoteGameViewModel)page.BindingContext;
                var note = vm.CurrentNotes.Single();
                Assert.Equal(1, vm.StaveMode);
                // The key is 60 plus the note's semitone value, which is accepted as the right
                // answer and scores 1.
                Find<PianoViewWrapper>(page).Single().OnPianoKeyPressed(0, 60 + note.Semitone.Value);
                AppHarness.WaitFor(() => Ready(vm));
                Assert.Equal(1, vm.Score);

                // Pause is tapped as a view, while resume is a menu button on the same page.
                TapView(Find<PauseButton>(page).First());
                Assert.True(vm.IsPaused);
                Press(Find<MainMenuButton>(page).First(b => b.AutomationId == "resume"));
                Assert.False(vm.IsPaused);

                Press(Find<MainMenuButton>(page).First(b => b.AutomationId == "back_to_menu"));
                page = Open<GuessNoteGamePage>(app, "staff", "guessNoteTrebleAndBassGameButton");
                vm = (GuessNoteGameViewModel)page.BindingContext;
                note = vm.CurrentNotes.Single();
                // A key one semitone above the note is a wrong answer. The score stays 0 and the
                // note is saved as a review item for this game type.
                Find<PianoViewWrapper>(page).Single().OnPianoKeyPressed(0, 61 + note.Semitone.Value);
                AppHarness.WaitFor(() => Ready(vm));
                Assert.Equal(0, vm.Score);
                var review = App.GetGameReviewItems<GuessNoteCorrectAnswer, Semitone>(GameType.GuessNoteTrebleAndBass).Single();
                Assert.Equal(note, review.CorrectAnswer.SemitoneOctave);

                Press(Find<MainMenuButton>(page).First(b => b.AutomationId == "back_to_menu"));
                // The output log is cleared so the wait below sees only notes played by the ear
                // game.
                Audio.AudioOutput.Default.Events.Clear();
                var ear = (GuessNoteGameViewModel)Open<GuessNoteGamePage>(app, "ear_training", "earGuessNoteBassGameButton").BindingContext;
                Assert.Equal(2, ear.StaveMode);
                // Only pitch classes are compared, since the test does not know the octave the
                // note is played in.
                AppHarness.WaitFor(() => Audio.AudioOutput.Default.Events.Any(e => e.On && PitchClass(e.Note) == PitchClass(ear.CurrentNotes.Single().Semitone.Value)));
            }
        }

        [Fact]
        public void StaffMarathonAdvancesOnEachRightNoteAndEndsOnTheResultPage()
        {
            using (var app = AppHarness.Start())
            {
                App.NoteSelectorMode = NoteSelectorMode.NoteGrid;
                var page = Open<MarathonGamePage>(app, "staff", "staffMarathonGameButton");
                var vm = (MarathonGameViewModel)page.BindingContext;
                // Each of the 16 notes is pressed only when answers are open again, and the test
                // waits until that note is marked correct.
                Assert.Equal(16, vm.CurrentNotes.Length);
                for (var i = 0; i < 16; i++)
                {
                    var note = vm.CurrentNotes[i].SemitoneOctave.Semitone;
                    AppHarness.WaitFor(() => Ready(vm));
                    Press(Cell(page, note));
                    AppHarness.WaitFor(() => vm.CurrentNotes[i].Correct);
                }
                AppHarness.WaitFor(() => app.Shown is GameResultPage);
                // The marathon's score is its time, so it must equal the timer's final value.
                Assert.Equal(vm.TimeToEndInt, vm.Score);
            }
        }

        [Fact]
        public void NoteValuesAndRestsScoreTheRightDuration()
        {
            using (var app = AppHarness.Start())
            {
                var page = Open<SymbolsGamePage>(app, "staff", "noteValuesGameButton");
                var vm = (SymbolsGameViewModel)page.BindingContext;
                Assert.Equal(SymbolType.Note, vm.CurrentSymbol.Type);
                var drawn = Drawn(page).FirstStaff.Elements.OfType<Brireria.Music.Model.Note>().Single();
                // A duration index n is drawn with denominator 2 to the n. For example, index 2
                // gives denominator 4.
                Assert.Equal(System.Math.Pow(2, vm.CurrentSymbol.Duration), drawn.Duration.Denominator);
                Press(Find<BaseItemCell<SymbolInfo>>(page).First(c => c.Item.Equals(vm.CurrentSymbol)));
                AppHarness.WaitFor(() => Ready(vm));
                Assert.Equal(1, vm.Score);

                Press(Find<MainMenuButton>(page).First(b => b.AutomationId == "back_to_menu"));
                page = Open<SymbolsGamePage>(app, "staff", "restsGameButton");
                var rests = (SymbolsGameViewModel)page.BindingContext;
                Assert.Equal(SymbolType.Rest, rests.CurrentSymbol.Type);
                var rest = Drawn(page).FirstStaff.Elements.OfType<Brireria.Music.Model.Rest>().Single();
                Assert.Equal(System.Math.Pow(2, rests.CurrentSymbol.Duration), rest.Duration.Denominator);
            }
        }

        [Fact]
        public void KeySignatureIsAnsweredByItsKeyOnTheGuitar()
        {
            using (var app = AppHarness.Start())
            {
                // The instrument is set before the game opens, so the page shows the guitar editor
                // that is used below.
                App.CurrentInstrument = Instrument.Guitar;
                var page = Open<KeySignatureGamePage>(app, "staff", "keySignatureBassMinor");
                var vm = (KeySignatureViewModel)page.BindingContext;
                Assert.Equal(2, vm.StaveMode);
                Assert.False(vm.CurrentSignature.IsMajor);
                // The expected key comes from the game service, because the view model only says
                // whether the key is major.
                var key = Service(vm).CurrentSignature.Value;
                // The editor reports -1, 48 plus the key's value, and -1, and the game takes this
                // as the right key.
                Find<InstrumentEditorWrapper>(page).Single().OnNotesChanged(new[] { -1, 48 + key, -1 });
                AppHarness.WaitFor(() => Ready(vm));
                Assert.Equal(1, vm.Score);
            }
        }

        [Fact]
        public void IntervalsOnTheStaffAreBehindProKeepToTheChosenNotesIntervalsAndClefAndPlayByEar()
        {
            using (var app = AppHarness.Start())
            {
                var settings = Open<IntervalsSettingsPage>(app, "staff", "practiceGameButton");
                var svm = (IntervalsSettingsViewModel)settings.BindingContext;
                // Without Pro, Practice leads to the Pro page. The test pops it and comes back to
                // the settings.
                PressPractice(settings);
                Assert.IsType<ProAccountPage>(app.Shown);
                app.Shown.Navigation.PopAsync().Wait();

                TapView(Find<MultiPickerEntry>(settings).First());
                var notesPage = app.ShownAs<SelectNotesPage>();
                // Reset clears the note selection, so only the two enharmonic spellings pressed
                // next stay chosen.
                Press(Find<GameButton>(notesPage).First(b => b.Text == AppResources.ResetLabel));
                Press(Cell(notesPage, Semitone.AFlat));
                Press(Cell(notesPage, Semitone.GSharp));
                notesPage.ToolbarItems.Single().Activate();

                TapView(Find<MultiPickerEntry>(settings).Last());
                var intervalsPage = app.ShownAs<SelectIntervalsPage>();
                Press(Find<GameButton>(intervalsPage).First(b => b.Text == AppResources.ResetLabel));
                // Two consecutive entries of ListIntervals, from index 2, are the only intervals
                // left selected after the reset.
                var thirds = NoteService.ListIntervals().GetRange(2, 2);
                thirds.ForEach(third => Press(Find<BaseItemCell<AccidentalPosition>>(intervalsPage).First(c => c.Item.Equals(third))));
                intervalsPage.ToolbarItems.Single().Activate();
                Assert.IsType<IntervalsSettingsPage>(app.Shown);

                // The first picker at index 1 selects the bass clef, as the next line confirms.
                Find<Picker>(settings).First().SelectedIndex = 1;
                Assert.Equal(ClefType.Bass, svm.CurrentClef);
                PressPractice(settings);
                app.BecomePro();
                // The mark is taken before the game starts, so the first interval's notes are
                // counted.
                var mark = Audio.AudioOutput.Default.Events.Count;
                PressPractice(settings);
                var game = app.ShownAs<IntervalsGamePage>();
                var vm = (IntervalsGameViewModel)game.BindingContext;
                Assert.Equal(thirds, vm.Intervals);
                Assert.NotNull(Drawn(game));
                // Each round checks that the question keeps to the chosen notes and intervals. It
                // waits until the interval has sounded, moves the mark past it and then answers.
                for (var i = 0; i < 3; i++)
                {
                    var service = Service(vm);
                    Assert.Contains(service.Interval, thirds);
                    Assert.Contains(service.CurrentNote.Semitone, new[] { Semitone.AFlat, Semitone.GSharp });
                    Assert.Equal(2, vm.StaveMode);
                    IntervalPlayedSince(mark);
                    mark = Audio.AudioOutput.Default.Events.Count;
                    Press(Find<BaseItemCell<AccidentalPosition>>(game).Single(c => c.Item.Equals(service.Interval)));
                    AppHarness.WaitFor(() => Ready(vm));
                }
                // Three right answers score 1 + 2 + 3 = 6.
                Assert.Equal(6, vm.Score);
                IntervalPlayedSince(mark);                                  // the last interval has sounded whole

                Press(Find<MainMenuButton>(game).First(b => b.AutomationId == "back_to_menu"));
                Audio.AudioOutput.Default.Events.Clear();
                mark = Audio.AudioOutput.Default.Events.Count;
                // The ear game opens on the same settings page type, and Practice starts it
                // straight away because the user is already Pro.
                PressPractice(Open<IntervalsSettingsPage>(app, "ear_training", "earIntervalsGameButton"));
                game = app.ShownAs<IntervalsGamePage>();
                var ear = (IntervalsGameViewModel)game.BindingContext;
                Assert.Equal(GameType.EarIntervals, ear.CurrentGameType);
                // Both notes of the first interval must sound, each compared by pitch class.
                var played = new[] { Service(ear).CurrentNote, Service(ear).CurrentNote2 }.Select(n => PitchClass(n.Semitone.Value)).ToList();
                AppHarness.WaitFor(() => played.All(p => Audio.AudioOutput.Default.Events.Any(e => e.On && PitchClass(e.Note) == p)));
                // Each interval sounds as wide as it is written, C-flat and B-sharp too (asked until both were).
                var asked = new HashSet<Semitone>();
                // Questions keep coming until C-flat and B-sharp have each appeared in one.
                while (!asked.Contains(Semitone.CFlat) || !asked.Contains(Semitone.BSharp))
                {
                    var service = Service(ear);
                    var notes = IntervalPlayedSince(mark);
                    // The distance in semitones between the two played notes is the interval's
                    // index in ListIntervals plus one. For example, index 3 means 4 semitones
                    // apart.
                    Assert.Equal(NoteService.ListIntervals().IndexOf(service.Interval) + 1, System.Math.Abs(notes[1] - notes[0]));
                    asked.UnionWith(new[] { service.CurrentNote.Semitone, service.CurrentNote2.Semitone });
                    mark = Audio.AudioOutput.Default.Events.Count;
                    Press(Find<BaseItemCell<AccidentalPosition>>(game).Single(c => c.Item.Equals(service.Interval)));
                    AppHarness.WaitFor(() => Ready(ear));
                }
            }
        }

        // Rules: scoring and multiplier, review items.
        [Fact]
        public void RightAnswersRaiseTheMultiplierAndAWrongOneCostsHalfAndIsKeptForReview()
        {
            using (var app = AppHarness.Start())
            {
                var page = Open<SymbolsGamePage>(app, "staff", "noteValuesGameButton");
                var vm = (SymbolsGameViewModel)page.BindingContext;
                var cells = Find<BaseItemCell<SymbolInfo>>(page).ToList();
                // Six right answers score 1, 2, 3, 4, then 2 × 5 and 2 × 6, which adds up to 32.
                for (var i = 0; i < 6; i++)
                {
                    Press(cells.First(c => c.Item.Equals(vm.CurrentSymbol)));
                    AppHarness.WaitFor(() => Ready(vm));
                }
                Assert.Equal(1 + 2 + 3 + 4 + 2 * 5 + 2 * 6, vm.Score);
                var wrong = cells.First(c => !c.Item.Equals(vm.CurrentSymbol));
                var right = vm.CurrentSymbol;
                Press(wrong);
                AppHarness.WaitFor(() => Ready(vm));
                // The wrong seventh answer lowers the score by 6, from 32 to 26.
                Assert.Equal(32 - 6, vm.Score);
                var review = App.GetGameReviewItems<SymbolInfo, SymbolInfo>(GameType.NoteValues).Single();
                Assert.Equal(right, review.CorrectAnswer);
                Assert.Equal(wrong.Item, review.WrongAnswers.Single().UserAnswer);
                Assert.True(vm.HasReview);
            }
        }

        // Rules: survival time shrinks with each right answer; the first wrong one ends the game.
        [Fact]
        public void SurvivalGivesLessTimeForEachRightNoteAndEndsOnAWrongOne()
        {
            using (var app = AppHarness.Start())
            {
                App.NoteSelectorMode = NoteSelectorMode.NoteGrid;
                var page = Open<GuessNoteGamePage>(app, "staff", "guessNoteSurvivalGameButton");
                var vm = (GuessNoteGameViewModel)page.BindingContext;
                // The first note allows at most 7 of time, and after two right answers the test
                // expects less than 6.
                Assert.True(vm.TimeToEnd <= 7);
                for (var i = 0; i < 2; i++)
                {
                    Press(Cell(page, vm.CurrentNotes.Single().Semitone));
                    AppHarness.WaitFor(() => Ready(vm));
                }
                Assert.Equal(2, vm.Score);
                Assert.True(vm.TimeToEnd < 6.0f);
                var wrong = Semitone.Values.First(s => !s.Equals(vm.CurrentNotes.Single().Semitone));
                Press(Cell(page, wrong));
                // A wrong answer ends survival without changing the score; the result page must
                // come within the given wait.
                AppHarness.WaitFor(() => app.Shown is GameResultPage, 4000);
                Assert.Equal(2, vm.Score);
            }
        }

        // Rules: the practice is behind Pro, and its notes keep to the chosen notes, octaves and clef.
        [Fact]
        public void GuessNotePracticeDrawsOnlyTheChosenNotesInTheChosenOctaves()
        {
            using (var app = AppHarness.Start())
            {
                App.NoteSelectorMode = NoteSelectorMode.NoteGrid;
                var settings = Open<GuessNoteSettingsPage>(app, "staff", "guessNotePracticeGameButton");
                var svm = (GuessNoteSettingsViewModel)settings.BindingContext;
                // The single multi-picker opens note selection, where Reset and then C and A leave
                // exactly two notes.
                TapView(Find<MultiPickerEntry>(settings).Single());
                var notesPage = app.ShownAs<SelectNotesPage>();
                Press(Find<GameButton>(notesPage).First(b => b.Text == AppResources.ResetLabel));
                Press(Cell(notesPage, Semitone.C));
                Press(Cell(notesPage, Semitone.A));
                notesPage.ToolbarItems.Single().Activate();

                var pickers = Find<Picker>(settings).ToList();
                // Picker indexes 1, 1 and 2 give the bass clef, start octave 3 and end octave 4,
                // as the asserts confirm.
                pickers[0].SelectedIndex = 1;
                pickers[1].SelectedIndex = 1;
                pickers[2].SelectedIndex = 2;
                Assert.Equal(ClefType.Bass, svm.CurrentClefType);
                Assert.Equal(3, svm.CurrentStartOctave);
                Assert.Equal(4, svm.CurrentEndOctave);
                PressPractice(settings);
                app.BecomePro();
                PressPractice(settings);
                var game = app.ShownAs<GuessNoteGamePage>();
                var vm = (GuessNoteGameViewModel)game.BindingContext;
                Assert.Equal(new[] { Semitone.C, Semitone.A }, vm.Notes);
                // Only the cells of the chosen notes are visible; the others have zero opacity.
                Assert.Equal(2, Find<NoteCell>(game).Count(c => c.Opacity > 0));
                // Five questions in a row must keep to the chosen notes, octaves 3 to 4 and the
                // bass stave.
                for (var i = 0; i < 5; i++)
                {
                    var note = vm.CurrentNotes.Single();
                    Assert.Contains(note.Semitone, vm.Notes);
                    Assert.InRange(note.Octave, 3, 4);
                    Assert.Equal(2, vm.StaveMode);
                    Press(Cell(game, note.Semitone));
                    AppHarness.WaitFor(() => Ready(vm));
                }
            }
        }

        private static T Open<T>(AppHarness app, string tab, string button) where T : Page
        {
            app.PressGame(tab, button);
            return app.ShownAs<T>();
        }

        // The interval asked after mark (the number of events then), once it has sounded whole: the first two notes on after mark.
        private static int[] IntervalPlayedSince(int mark)
        {
            // The list is read under a lock, because playback may add events while the test waits.
            // The wait lasts until two note-on events follow the mark.
            int[] notes = null;
            AppHarness.WaitFor(() =>
            {
                lock (Audio.AudioOutput.Default.Events)
                {
                    notes = Audio.AudioOutput.Default.Events.Skip(mark).Where(e => e.On).Take(2).Select(e => e.Note).ToArray();
                    return notes.Length == 2;
                }
            }, 20000);
            return notes;
        }

        private static int PitchClass(int note)
        {
            // Adding 12 before the second modulo keeps the result in 0 to 11 for negative notes.
            // For example, -1 gives 11 and 14 gives 2.
            return (note % 12 + 12) % 12;
        }

        private static NoteCell Cell(Page page, Semitone semitone)
        {
            return Find<NoteCell>(page).First(c => c.Semitone.Equals(semitone));
        }

        private static GameService Service(GameBaseViewModel vm)
        {
            // Reads the private gameService field, which holds the current question and its
            // answer.
            return (GameService)typeof(GameBaseViewModel).GetField("gameService", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vm);
        }

        // Answers are open again once the result popup is done.
        private static bool Ready(GameBaseViewModel vm)
        {
            // Reads the private canPressAnswer flag, which is false while an answer is still being
            // handled.
            return (bool)typeof(GameBaseViewModel).GetField("canPressAnswer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(vm);
        }

    }
}
